namespace LorreRix.Factor
{
    partial class FactorAddForm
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
            this.personLabel = new System.Windows.Forms.Label();
            this.personComboBox = new System.Windows.Forms.ComboBox();
            this.storeLabel = new System.Windows.Forms.Label();
            this.storeComboBox = new System.Windows.Forms.ComboBox();
            this.dateLabel = new System.Windows.Forms.Label();
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.rowsGrid = new System.Windows.Forms.DataGridView();
            this.productColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.qtyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rowDiscountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discountLabel = new System.Windows.Forms.Label();
            this.discountTextBox = new System.Windows.Forms.TextBox();
            this.payLabel = new System.Windows.Forms.Label();
            this.payTextBox = new System.Windows.Forms.TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.priceLabel = new System.Windows.Forms.Label();
            this.totalLabel = new System.Windows.Forms.Label();
            this.paymentsGrid = new System.Windows.Forms.DataGridView();
            this.payTypeColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.payAmountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payBankColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.payRefColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkGrid = new ValdaLor.Controls.CheckGrid();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.rowsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(0, 0);
            // 
            // lblFormName
            // 
            this.lblFormName.Size = new System.Drawing.Size(700, 50);
            // 
            // lblSep
            // 
            this.lblSep.Size = new System.Drawing.Size(700, 1);
            // 
            // personLabel
            // 
            this.personLabel.Location = new System.Drawing.Point(590, 65);
            this.personLabel.Name = "personLabel";
            this.personLabel.Size = new System.Drawing.Size(95, 21);
            this.personLabel.Text = "خریدار";
            // 
            // personComboBox
            // 
            this.personComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.personComboBox.Location = new System.Drawing.Point(390, 65);
            this.personComboBox.Name = "personComboBox";
            this.personComboBox.Size = new System.Drawing.Size(195, 21);
            this.personComboBox.TabIndex = 0;
            // 
            // storeLabel
            // 
            this.storeLabel.Location = new System.Drawing.Point(300, 65);
            this.storeLabel.Name = "storeLabel";
            this.storeLabel.Size = new System.Drawing.Size(80, 21);
            this.storeLabel.Text = "انبار";
            // 
            // storeComboBox
            // 
            this.storeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.storeComboBox.Location = new System.Drawing.Point(150, 65);
            this.storeComboBox.Name = "storeComboBox";
            this.storeComboBox.Size = new System.Drawing.Size(145, 21);
            this.storeComboBox.TabIndex = 1;
            // 
            // dateLabel
            // 
            this.dateLabel.Location = new System.Drawing.Point(590, 95);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(95, 21);
            this.dateLabel.Text = "تاریخ";
            // 
            // datePicker
            // 
            this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePicker.Location = new System.Drawing.Point(390, 95);
            this.datePicker.Name = "datePicker";
            this.datePicker.Size = new System.Drawing.Size(195, 20);
            this.datePicker.TabIndex = 2;
            // 
            // rowsGrid
            // 
            this.rowsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.productColumn, this.qtyColumn, this.priceColumn, this.rowDiscountColumn });
            this.rowsGrid.Location = new System.Drawing.Point(15, 125);
            this.rowsGrid.Name = "rowsGrid";
            this.rowsGrid.Size = new System.Drawing.Size(670, 220);
            this.rowsGrid.TabIndex = 3;
            this.rowsGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnValueChanged);
            // 
            // productColumn
            // 
            this.productColumn.HeaderText = "کالا";
            this.productColumn.Name = "productColumn";
            this.productColumn.Width = 250;
            // 
            // qtyColumn
            // 
            this.qtyColumn.HeaderText = "تعداد";
            this.qtyColumn.Name = "qtyColumn";
            // 
            // priceColumn
            // 
            this.priceColumn.HeaderText = "مبلغ واحد";
            this.priceColumn.Name = "priceColumn";
            this.priceColumn.Width = 120;
            // 
            // rowDiscountColumn
            // 
            this.rowDiscountColumn.HeaderText = "تخفیف";
            this.rowDiscountColumn.Name = "rowDiscountColumn";
            // 
            // discountLabel
            // 
            this.discountLabel.Location = new System.Drawing.Point(590, 355);
            this.discountLabel.Name = "discountLabel";
            this.discountLabel.Size = new System.Drawing.Size(95, 21);
            this.discountLabel.Text = "تخفیف";
            // 
            // discountTextBox
            // 
            this.discountTextBox.Location = new System.Drawing.Point(440, 355);
            this.discountTextBox.Name = "discountTextBox";
            this.discountTextBox.Size = new System.Drawing.Size(145, 20);
            this.discountTextBox.TabIndex = 4;
            this.discountTextBox.TextChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // payLabel
            // 
            this.payLabel.Location = new System.Drawing.Point(590, 385);
            this.payLabel.Name = "payLabel";
            this.payLabel.Size = new System.Drawing.Size(95, 21);
            this.payLabel.Text = "پرداخت نقدی";
            // 
            // payTextBox
            // 
            this.payTextBox.Location = new System.Drawing.Point(440, 385);
            this.payTextBox.Name = "payTextBox";
            this.payTextBox.Size = new System.Drawing.Size(145, 20);
            this.payTextBox.TabIndex = 5;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Location = new System.Drawing.Point(590, 415);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(95, 21);
            this.descriptionLabel.Text = "توضیحات";
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Location = new System.Drawing.Point(240, 415);
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new System.Drawing.Size(345, 45);
            this.descriptionTextBox.TabIndex = 6;
            // 
            // priceLabel
            // 
            this.priceLabel.Location = new System.Drawing.Point(15, 355);
            this.priceLabel.Name = "priceLabel";
            this.priceLabel.Size = new System.Drawing.Size(300, 21);
            // 
            // totalLabel
            // 
            this.totalLabel.Location = new System.Drawing.Point(15, 385);
            this.totalLabel.Name = "totalLabel";
            this.totalLabel.Size = new System.Drawing.Size(300, 21);
            // 
            // paymentsGrid
            // 
            this.paymentsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.payTypeColumn, this.payAmountColumn, this.payBankColumn, this.payRefColumn });
            this.paymentsGrid.Location = new System.Drawing.Point(15, 470);
            this.paymentsGrid.Name = "paymentsGrid";
            this.paymentsGrid.Size = new System.Drawing.Size(670, 90);
            this.paymentsGrid.TabIndex = 8;
            this.paymentsGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnValueChanged);
            this.paymentsGrid.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.OnValueChanged);
            // 
            // payTypeColumn
            // 
            this.payTypeColumn.HeaderText = "نوع پرداخت";
            this.payTypeColumn.Name = "payTypeColumn";
            this.payTypeColumn.Width = 150;
            // 
            // payAmountColumn
            // 
            this.payAmountColumn.HeaderText = "مبلغ";
            this.payAmountColumn.Name = "payAmountColumn";
            this.payAmountColumn.Width = 150;
            // 
            // payBankColumn
            // 
            this.payBankColumn.HeaderText = "بانک";
            this.payBankColumn.Name = "payBankColumn";
            this.payBankColumn.Width = 150;
            // 
            // payRefColumn
            // 
            this.payRefColumn.HeaderText = "شماره پیگیری";
            this.payRefColumn.Name = "payRefColumn";
            this.payRefColumn.Width = 150;
            // 
            // checkGrid
            // 
            this.checkGrid.Location = new System.Drawing.Point(15, 570);
            this.checkGrid.Name = "checkGrid";
            this.checkGrid.Size = new System.Drawing.Size(670, 90);
            this.checkGrid.TabIndex = 9;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(15, 430);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 30);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "ثبت";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // FactorAddForm
            // 
            this.AcceptButton = this.btnSave;
            this.ClientSize = new System.Drawing.Size(700, 675);
            this.Controls.Add(this.personLabel);
            this.Controls.Add(this.personComboBox);
            this.Controls.Add(this.storeLabel);
            this.Controls.Add(this.storeComboBox);
            this.Controls.Add(this.dateLabel);
            this.Controls.Add(this.datePicker);
            this.Controls.Add(this.rowsGrid);
            this.Controls.Add(this.discountLabel);
            this.Controls.Add(this.discountTextBox);
            this.Controls.Add(this.payLabel);
            this.Controls.Add(this.payTextBox);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.priceLabel);
            this.Controls.Add(this.totalLabel);
            this.Controls.Add(this.paymentsGrid);
            this.Controls.Add(this.checkGrid);
            this.Controls.Add(this.btnSave);
            this.Name = "FactorAddForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FactorAddForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rowsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.Label personLabel;
        protected System.Windows.Forms.ComboBox personComboBox;
        private System.Windows.Forms.Label storeLabel;
        protected System.Windows.Forms.ComboBox storeComboBox;
        private System.Windows.Forms.Label dateLabel;
        protected System.Windows.Forms.DateTimePicker datePicker;
        protected System.Windows.Forms.DataGridView rowsGrid;
        private System.Windows.Forms.DataGridViewComboBoxColumn productColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qtyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn priceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rowDiscountColumn;
        private System.Windows.Forms.Label discountLabel;
        protected System.Windows.Forms.TextBox discountTextBox;
        private System.Windows.Forms.Label payLabel;
        protected System.Windows.Forms.TextBox payTextBox;
        private System.Windows.Forms.Label descriptionLabel;
        protected System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.Label priceLabel;
        private System.Windows.Forms.Label totalLabel;
        protected System.Windows.Forms.DataGridView paymentsGrid;
        private System.Windows.Forms.DataGridViewComboBoxColumn payTypeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn payAmountColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn payBankColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn payRefColumn;
        protected ValdaLor.Controls.CheckGrid checkGrid;
        protected System.Windows.Forms.Button btnSave;
    }
}
