namespace LorreRix.Storehouse
{
    partial class TransitListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TransitListForm
            // 
            this.Name = Strings.StringTable.aoCfdEPgSSX(-2100402343 ^ -2100544547);
            this.Text = "ترانزیت";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
