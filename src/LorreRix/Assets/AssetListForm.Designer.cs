namespace LorreRix.Assets
{
    partial class AssetListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AssetListForm
            // 
            this.Name = Strings.StringTable.aoCfdEPgSSX(unchecked(1942411925 + -280641164) ^ 1661912809);
            this.Text = "دارایی ها";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
