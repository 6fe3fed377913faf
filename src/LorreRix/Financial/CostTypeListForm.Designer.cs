namespace LorreRix.Financial
{
    partial class CostTypeListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CostTypeListForm
            // 
            this.Name = Strings.StringTable.aoCfdEPgSSX(1570277292 ^ 1570430264);
            this.Text = "انواع هزینه";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
