namespace LorreRix.Storehouse
{
    partial class StoreProductListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.storeLabel = new System.Windows.Forms.ToolStripLabel();
            this.storeComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.SuspendLayout();
            // 
            // storeLabel
            // 
            this.storeLabel.Name = "storeLabel";
            this.storeLabel.Text = "انبار";
            // 
            // storeComboBox
            // 
            this.storeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.storeComboBox.Name = "storeComboBox";
            this.storeComboBox.Size = new System.Drawing.Size(160, 23);
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.Items.Add(this.storeLabel);
            this.mainToolStrip.Items.Add(this.storeComboBox);
            // 
            // listView
            // 
            this.listView.Columns.Add("انبار", 160);
            this.listView.Columns.Add("کد کالا", 100);
            this.listView.Columns.Add("نام کالا", 260);
            this.listView.Columns.Add("موجودی", 100);
            // 
            // StoreProductListForm
            // 
            this.Icon = global::LorreRix.Properties.Resources.down_48;
            this.Name = Strings.StringTable.aoCfdEPgSSX(-1974471774 ^ -1974622082);
            this.Text = "موجودی کالا در انبارها";
            this.Load += new System.EventHandler(this.StoreProductListForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolStripLabel storeLabel;
        protected System.Windows.Forms.ToolStripComboBox storeComboBox;
    }
}
