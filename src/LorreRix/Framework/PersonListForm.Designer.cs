namespace LorreRix.Framework
{
    partial class PersonListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PersonListForm
            // 
            this.Name = Strings.StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1171004774);
            this.Text = "اشخاص";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
