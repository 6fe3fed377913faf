namespace LorreRix.Manufacturing
{
    partial class ManufactureListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Columns.Add("شماره", 80);
            this.listView.Columns.Add("تاریخ", 100);
            this.listView.Columns.Add("محصول", 200);
            this.listView.Columns.Add("تعداد", 80);
            this.listView.Columns.Add("انبار", 140);
            this.listView.Columns.Add("شرح", 200);
            // 
            // ManufactureListForm
            // 
            this.Icon = global::LorreRix.Properties.Resources.down_48;
            this.Name = Strings.StringTable.aoCfdEPgSSX(394593515 << 1 ^ 789075312);
            this.Text = "تولید";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
