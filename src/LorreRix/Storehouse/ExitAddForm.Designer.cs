namespace LorreRix.Storehouse
{
    partial class ExitAddForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ExitAddForm
            // 
            this.Name = "ExitAddForm";
            this.Text = "حواله خروج از انبار";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
