namespace LorreRix.Storehouse
{
    partial class WarehouseListForm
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
            this.listView.Columns.Add("انبار", 160);
            this.listView.Columns.Add("شرح", 280);
            this.listView.Columns.Add("شماره فاکتور", 100);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
