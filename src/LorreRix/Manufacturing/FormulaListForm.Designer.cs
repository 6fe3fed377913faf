namespace LorreRix.Manufacturing
{
    partial class FormulaListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Columns.Add("شماره", 80);
            this.listView.Columns.Add("محصول", 250);
            this.listView.Columns.Add("عنوان", 300);
            // 
            // FormulaListForm
            // 
            this.Icon = global::LorreRix.Properties.Resources.down_48;
            this.Name = Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66071433);
            this.Text = "فرمول های تولید";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
