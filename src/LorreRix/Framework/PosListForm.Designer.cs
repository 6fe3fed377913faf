namespace LorreRix.Framework
{
    partial class PosListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PosListForm
            // 
            this.Name = Strings.StringTable.aoCfdEPgSSX(unchecked(237508305 - -1858200092) ^ 2095817235);
            this.Text = "دستگاه های کارتخوان";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
