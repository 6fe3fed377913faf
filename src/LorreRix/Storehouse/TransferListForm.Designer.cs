namespace LorreRix.Storehouse
{
    partial class TransferListForm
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
            this.listView.Columns.Add("از انبار", 150);
            this.listView.Columns.Add("به انبار", 150);
            this.listView.Columns.Add("شرح", 260);
            // 
            // TransferListForm
            // 
            this.Icon = global::LorreRix.Properties.Resources.up_48;
            this.Name = Strings.StringTable.aoCfdEPgSSX(-170350901 ^ -170198535);
            this.Text = "انتقال بین انبارها";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
