namespace LorreRix.Storehouse
{
    partial class RequestListForm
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
            this.listView.Columns.Add("نام", 130);
            this.listView.Columns.Add("نام خانوادگی", 150);
            this.listView.Columns.Add("شرح", 260);
            // 
            // RequestListForm
            // 
            this.Icon = global::LorreRix.Properties.Resources.down_48;
            this.Name = Strings.StringTable.aoCfdEPgSSX(1091804875 ^ 1091682843);
            this.Text = "درخواست کالا";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
