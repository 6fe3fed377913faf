namespace LorreRix.Evidence
{
    partial class DealingListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DealingListForm
            // 
            this.Name = Strings.StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553682041);
            this.Text = "معاملات";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
