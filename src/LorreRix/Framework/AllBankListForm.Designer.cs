namespace LorreRix.Framework
{
    partial class AllBankListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AllBankListForm
            // 
            this.Name = Strings.StringTable.aoCfdEPgSSX(-2060808429 ^ -2060916733);
            this.Text = "حساب های بانکی";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
