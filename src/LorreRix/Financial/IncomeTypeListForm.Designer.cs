namespace LorreRix.Financial
{
    partial class IncomeTypeListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // IncomeTypeListForm
            // 
            this.Name = Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545105912);
            this.Text = "انواع درآمد";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
