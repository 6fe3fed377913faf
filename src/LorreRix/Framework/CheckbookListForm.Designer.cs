namespace LorreRix.Framework
{
    partial class CheckbookListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CheckbookListForm
            // 
            this.Name = Strings.StringTable.aoCfdEPgSSX(1726716696 ^ 1726595072);
            this.Text = "دسته چک ها";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
