namespace LorreRix.Products
{
    partial class ServiceListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ServiceListForm
            // 
            this.Name = Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685390563);
            this.Text = "خدمات";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
