namespace LorreRix.Storehouse
{
    partial class OutBackAddForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OutBackAddForm
            // 
            this.Name = "OutBackAddForm";
            this.Text = "برگشت از انبار";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
