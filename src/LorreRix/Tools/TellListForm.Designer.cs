namespace LorreRix.Tools
{
    partial class TellListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TellListForm
            // 
            this.Name = Strings.StringTable.aoCfdEPgSSX(unchecked(1761608187 + -1480506042) ^ 281223669);
            this.Text = "دفترچه تلفن";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
