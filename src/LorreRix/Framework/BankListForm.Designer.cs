namespace LorreRix.Framework
{
    partial class BankListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BankListForm
            // 
            this.Name = Strings.StringTable.aoCfdEPgSSX(1707867869 ^ 1707713763);
            this.Text = "بانک ها";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
