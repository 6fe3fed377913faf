namespace LorreRix.Storehouse
{
    partial class StoreListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // StoreListForm
            // 
            this.Name = Strings.StringTable.aoCfdEPgSSX(-2086315937 ^ -2086206935);
            this.Text = "انبارها";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
