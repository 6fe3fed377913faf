namespace LorreRix.Storehouse
{
    partial class InBackAddForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // InBackAddForm
            // 
            this.Name = "InBackAddForm";
            this.Text = "برگشت به انبار";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
