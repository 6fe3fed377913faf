namespace LorreRix.Framework
{
    partial class PersonGroupListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PersonGroupListForm
            // 
            this.Name = Strings.StringTable.aoCfdEPgSSX(-1260522911 ^ -1260410763);
            this.Text = "گروه های اشخاص";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
