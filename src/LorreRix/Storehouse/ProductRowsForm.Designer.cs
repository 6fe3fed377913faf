namespace LorreRix.Storehouse
{
    partial class ProductRowsForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblDate = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.MaskedTextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblProduct = new System.Windows.Forms.Label();
            this.cmbProduct = new System.Windows.Forms.ComboBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.btnAddRow = new System.Windows.Forms.Button();
            this.btnRemoveRow = new System.Windows.Forms.Button();
            this.lvRows = new System.Windows.Forms.ListView();
            this.productColumn = new System.Windows.Forms.ColumnHeader();
            this.qtyColumn = new System.Windows.Forms.ColumnHeader();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(550, 0);
            // 
            // lblFormName
            // 
            this.lblFormName.Size = new System.Drawing.Size(600, 50);
            // 
            // lblSep
            // 
            this.lblSep.Size = new System.Drawing.Size(600, 1);
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(500, 65);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(85, 23);
            this.lblDate.Text = "تاریخ";
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(370, 62);
            this.txtDate.Mask = "0000\\/00\\/00";
            this.txtDate.Name = "txtDate";
            this.txtDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate.Size = new System.Drawing.Size(120, 22);
            this.txtDate.TabIndex = 0;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(500, 135);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(85, 23);
            this.lblDescription.Text = "شرح";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(20, 132);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(470, 22);
            this.txtDescription.TabIndex = 3;
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(500, 178);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(85, 23);
            this.lblProduct.Text = "کالا";
            // 
            // cmbProduct
            // 
            this.cmbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProduct.Location = new System.Drawing.Point(300, 175);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Size = new System.Drawing.Size(190, 22);
            this.cmbProduct.TabIndex = 4;
            // 
            // lblQty
            // 
            this.lblQty.Location = new System.Drawing.Point(240, 178);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(50, 23);
            this.lblQty.Text = "تعداد";
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(160, 175);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(70, 22);
            this.txtQty.TabIndex = 5;
            // 
            // btnAddRow
            // 
            this.btnAddRow.Location = new System.Drawing.Point(90, 174);
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.Size = new System.Drawing.Size(60, 25);
            this.btnAddRow.TabIndex = 6;
            this.btnAddRow.Text = "افزودن";
            this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
            // 
            // btnRemoveRow
            // 
            this.btnRemoveRow.Location = new System.Drawing.Point(20, 174);
            this.btnRemoveRow.Name = "btnRemoveRow";
            this.btnRemoveRow.Size = new System.Drawing.Size(60, 25);
            this.btnRemoveRow.TabIndex = 7;
            this.btnRemoveRow.Text = "حذف";
            this.btnRemoveRow.Click += new System.EventHandler(this.btnRemoveRow_Click);
            // 
            // lvRows
            // 
            this.lvRows.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.productColumn,
            this.qtyColumn});
            this.lvRows.FullRowSelect = true;
            this.lvRows.GridLines = true;
            this.lvRows.HideSelection = false;
            this.lvRows.Location = new System.Drawing.Point(20, 210);
            this.lvRows.Name = "lvRows";
            this.lvRows.RightToLeftLayout = true;
            this.lvRows.Size = new System.Drawing.Size(565, 200);
            this.lvRows.TabIndex = 8;
            this.lvRows.UseCompatibleStateImageBehavior = false;
            this.lvRows.View = System.Windows.Forms.View.Details;
            // 
            // productColumn
            // 
            this.productColumn.Text = "کالا";
            this.productColumn.Width = 380;
            // 
            // qtyColumn
            // 
            this.qtyColumn.Text = "تعداد";
            this.qtyColumn.Width = 150;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::LorreRix.Properties.Resources.Save_16;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.Location = new System.Drawing.Point(465, 425);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 30);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = global::LorreRix.Properties.Resources.Cancel_16;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(335, 425);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 30);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ProductRowsForm
            // 
            this.AcceptButton = this.btnSave;
            this.ClientSize = new System.Drawing.Size(600, 470);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.txtDate);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.cmbProduct);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.btnAddRow);
            this.Controls.Add(this.btnRemoveRow);
            this.Controls.Add(this.lvRows);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Name = "ProductRowsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.Label lblDate;
        protected System.Windows.Forms.MaskedTextBox txtDate;
        protected System.Windows.Forms.Label lblDescription;
        protected System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblProduct;
        protected System.Windows.Forms.ComboBox cmbProduct;
        private System.Windows.Forms.Label lblQty;
        protected System.Windows.Forms.TextBox txtQty;
        protected System.Windows.Forms.Button btnAddRow;
        protected System.Windows.Forms.Button btnRemoveRow;
        protected System.Windows.Forms.ListView lvRows;
        private System.Windows.Forms.ColumnHeader productColumn;
        private System.Windows.Forms.ColumnHeader qtyColumn;
        protected System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
