namespace LorreRix.About
{
    partial class CommentListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CommentListForm
            // 
            this.Name = Strings.StringTable.aoCfdEPgSSX(unchecked(-64326699 - -1380052949) ^ 1315255750);
            this.Text = "نظرات";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
