namespace LorreRix.Storehouse
{
    partial class ExitAddFastForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmbStore;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.ComboBox cmbProduct;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Button btnAddRow;
        private System.Windows.Forms.Button btnDeleteRow;
        private System.Windows.Forms.ListView lstRows;
        private System.Windows.Forms.ColumnHeader colCode;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colQty;
        private System.Windows.Forms.TextBox txtAgent;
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
            this.cmbStore = new System.Windows.Forms.ComboBox();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.cmbProduct = new System.Windows.Forms.ComboBox();
            this.lblStock = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.btnAddRow = new System.Windows.Forms.Button();
            this.btnDeleteRow = new System.Windows.Forms.Button();
            this.lstRows = new System.Windows.Forms.ListView();
            this.colCode = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colQty = new System.Windows.Forms.ColumnHeader();
            this.txtAgent = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            System.Windows.Forms.Control[] fields = { this.cmbStore, this.cmbGroup, this.txtSearch, this.cmbProduct, this.txtQty, this.txtAgent };
            string[] captions = { "انبار", "گروه کالا", "کد یا بارکد", "کالا", "تعداد", "تحویل گیرنده / شرح" };
            string[] names = { "cmbStore", "cmbGroup", "txtSearch", "cmbProduct", "txtQty", "txtAgent" };
            for (int i = 0; i < fields.Length; i++)
            {
                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                label.Location = new System.Drawing.Point(420, 17 + i * 30);
                label.Size = new System.Drawing.Size(110, 22);
                label.Text = captions[i];
                fields[i].Location = new System.Drawing.Point(130, 15 + i * 30);
                fields[i].Name = names[i];
                fields[i].Size = new System.Drawing.Size(280, 22);
                fields[i].TabIndex = i;
                System.Windows.Forms.ComboBox combo = fields[i] as System.Windows.Forms.ComboBox;
                if (combo != null)
                    combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.Controls.Add(label);
                this.Controls.Add(fields[i]);
            }
            this.cmbStore.SelectedIndexChanged += new System.EventHandler(this.cmbStore_SelectedIndexChanged);
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            this.cmbProduct.SelectedIndexChanged += new System.EventHandler(this.cmbProduct_SelectedIndexChanged);
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // lblStock
            // 
            this.lblStock.Location = new System.Drawing.Point(12, 107);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(110, 22);
            // 
            // btnAddRow
            // 
            this.btnAddRow.Location = new System.Drawing.Point(12, 133);
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.Size = new System.Drawing.Size(110, 26);
            this.btnAddRow.TabIndex = 6;
            this.btnAddRow.Text = "افزودن";
            this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
            // 
            // lstRows
            // 
            this.lstRows.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colCode, this.colName, this.colQty });
            this.lstRows.FullRowSelect = true;
            this.lstRows.Location = new System.Drawing.Point(12, 200);
            this.lstRows.MultiSelect = false;
            this.lstRows.Name = "lstRows";
            this.lstRows.RightToLeftLayout = true;
            this.lstRows.Size = new System.Drawing.Size(518, 200);
            this.lstRows.TabIndex = 7;
            this.lstRows.View = System.Windows.Forms.View.Details;
            this.colCode.Text = "کد کالا";
            this.colCode.Width = 100;
            this.colName.Text = "نام کالا";
            this.colName.Width = 300;
            this.colQty.Text = "تعداد";
            this.colQty.Width = 100;
            // 
            // btnDeleteRow
            // 
            this.btnDeleteRow.Location = new System.Drawing.Point(100, 410);
            this.btnDeleteRow.Name = "btnDeleteRow";
            this.btnDeleteRow.Size = new System.Drawing.Size(80, 30);
            this.btnDeleteRow.TabIndex = 8;
            this.btnDeleteRow.Text = "حذف ردیف";
            this.btnDeleteRow.Click += new System.EventHandler(this.btnDeleteRow_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(12, 410);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 30);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "ثبت خروج";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ExitAddFastForm
            // 
            this.ClientSize = new System.Drawing.Size(545, 455);
            this.Controls.Add(this.lblStock);
            this.Controls.Add(this.btnAddRow);
            this.Controls.Add(this.lstRows);
            this.Controls.Add(this.btnDeleteRow);
            this.Controls.Add(this.btnSave);
            this.Name = "ExitAddFastForm";
            this.Text = "خروج سریع کالا از انبار";
            this.Load += new System.EventHandler(this.ExitAddFastForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
