namespace LorreRix.Products
{
    partial class ProductAddForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.ComboBox cmbSubGroup;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.ComboBox cmbStore;
        private System.Windows.Forms.TextBox txtBuyPrice;
        private System.Windows.Forms.TextBox txtSellPrice;
        private System.Windows.Forms.TextBox txtBarcode;
        private System.Windows.Forms.TextBox txtSerial;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.CheckBox chkActive;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;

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
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.cmbSubGroup = new System.Windows.Forms.ComboBox();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.cmbStore = new System.Windows.Forms.ComboBox();
            this.txtBuyPrice = new System.Windows.Forms.TextBox();
            this.txtSellPrice = new System.Windows.Forms.TextBox();
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.txtSerial = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            System.Windows.Forms.Control[] fields =
            {
                this.txtCode, this.txtName, this.cmbGroup, this.cmbSubGroup, this.cmbUnit, this.cmbStore,
                this.txtBuyPrice, this.txtSellPrice, this.txtBarcode, this.txtSerial, this.txtDescription
            };
            string[] captions =
            {
                "کد کالا", "نام کالا", "گروه", "زیر گروه", "واحد", "انبار",
                "قیمت خرید", "قیمت فروش", "بارکد", "سریال", "توضیحات"
            };
            string[] names =
            {
                "txtCode", "txtName", "cmbGroup", "cmbSubGroup", "cmbUnit", "cmbStore",
                "txtBuyPrice", "txtSellPrice", "txtBarcode", "txtSerial", "txtDescription"
            };
            for (int i = 0; i < fields.Length; i++)
            {
                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                label.Location = new System.Drawing.Point(290, 17 + i * 30);
                label.Size = new System.Drawing.Size(90, 22);
                label.Text = captions[i];
                fields[i].Location = new System.Drawing.Point(15, 15 + i * 30);
                fields[i].Name = names[i];
                fields[i].Size = new System.Drawing.Size(270, 22);
                fields[i].TabIndex = i;
                System.Windows.Forms.ComboBox combo = fields[i] as System.Windows.Forms.ComboBox;
                if (combo != null)
                    combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.Controls.Add(label);
                this.Controls.Add(fields[i]);
            }
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            // 
            // chkActive
            // 
            this.chkActive.Location = new System.Drawing.Point(15, 345);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(270, 22);
            this.chkActive.TabIndex = 11;
            this.chkActive.Text = "فعال";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(205, 380);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 30);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(115, 380);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 30);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ProductAddForm
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(395, 425);
            this.Controls.Add(this.chkActive);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductAddForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.ProductAddForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
