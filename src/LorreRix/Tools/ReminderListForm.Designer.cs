namespace LorreRix.Tools
{
    partial class ReminderListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ReminderListForm
            // 
            this.Name = Strings.StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1727898091);
            this.Text = "یادآورها";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
