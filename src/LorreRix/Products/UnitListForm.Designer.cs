namespace LorreRix.Products
{
    partial class UnitListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UnitListForm
            // 
            this.Name = Strings.StringTable.aoCfdEPgSSX(-1400121827 ^ -1400271801);
            this.Text = "واحدهای کالا";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
