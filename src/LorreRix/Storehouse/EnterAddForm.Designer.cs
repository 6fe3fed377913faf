namespace LorreRix.Storehouse
{
    partial class EnterAddForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // EnterAddForm
            // 
            this.Name = "EnterAddForm";
            this.Text = "رسید ورود به انبار";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
