namespace LorreRix.Products
{
    partial class ProductPriceForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.ComboBox cmbPrice;
        private System.Windows.Forms.ComboBox cmbMode;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Button btnSave;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.cmbPrice = new System.Windows.Forms.ComboBox();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            System.Windows.Forms.Control[] fields = { this.cmbGroup, this.cmbPrice, this.cmbMode, this.txtValue };
            string[] captions = { "گروه کالا", "قیمت", "نوع تغییر", "مقدار" };
            string[] names = { "cmbGroup", "cmbPrice", "cmbMode", "txtValue" };
            for (int i = 0; i < fields.Length; i++)
            {
                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                label.Location = new System.Drawing.Point(250, 17 + i * 30);
                label.Size = new System.Drawing.Size(80, 22);
                label.Text = captions[i];
                fields[i].Location = new System.Drawing.Point(15, 15 + i * 30);
                fields[i].Name = names[i];
                fields[i].Size = new System.Drawing.Size(225, 22);
                fields[i].TabIndex = i;
                System.Windows.Forms.ComboBox combo = fields[i] as System.Windows.Forms.ComboBox;
                if (combo != null)
                    combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.Controls.Add(label);
                this.Controls.Add(fields[i]);
            }
            this.cmbPrice.Items.AddRange(new object[] { "قیمت فروش", "قیمت خرید" });
            this.cmbMode.Items.AddRange(new object[] { "درصد", "مبلغ" });
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(15, 140);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 30);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "اعمال";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ProductPriceForm
            // 
            this.AcceptButton = this.btnSave;
            this.ClientSize = new System.Drawing.Size(345, 185);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductPriceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "تغییر گروهی قیمت کالا";
            this.Load += new System.EventHandler(this.ProductPriceForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
