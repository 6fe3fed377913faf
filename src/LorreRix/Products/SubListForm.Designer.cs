namespace LorreRix.Products
{
    partial class SubListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SubListForm
            // 
            this.Name = Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545105428);
            this.Text = "زیر گروه های کالا";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
