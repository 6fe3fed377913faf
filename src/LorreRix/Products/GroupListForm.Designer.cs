namespace LorreRix.Products
{
    partial class GroupListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GroupListForm
            // 
            this.Name = Strings.StringTable.aoCfdEPgSSX(-170350901 ^ -170197515);
            this.Text = "گروه های کالا";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
