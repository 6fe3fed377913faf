namespace LorreRix.Evidence
{
    partial class FinanceAddGroupForm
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
            this.grid = new System.Windows.Forms.DataGridView();
            this.colPerson = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.lblPayWay = new System.Windows.Forms.Label();
            this.cmbPayWay = new System.Windows.Forms.ComboBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(0, 0);
            // 
            // lblFormName
            // 
            this.lblFormName.Size = new System.Drawing.Size(560, 50);
            // 
            // lblSep
            // 
            this.lblSep.Size = new System.Drawing.Size(560, 1);
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(450, 68);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(100, 17);
            this.lblDate.Text = "تاریخ";
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(300, 65);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(140, 21);
            this.dtpDate.TabIndex = 2;
            // 
            // lblPayWay
            // 
            this.lblPayWay.Location = new System.Drawing.Point(180, 68);
            this.lblPayWay.Name = "lblPayWay";
            this.lblPayWay.Size = new System.Drawing.Size(100, 17);
            this.lblPayWay.Text = "نحوه پرداخت";
            // 
            // cmbPayWay
            // 
            this.cmbPayWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayWay.Location = new System.Drawing.Point(15, 65);
            this.cmbPayWay.Name = "cmbPayWay";
            this.cmbPayWay.Size = new System.Drawing.Size(155, 21);
            this.cmbPayWay.TabIndex = 3;
            // 
            // lblDesc
            // 
            this.lblDesc.Location = new System.Drawing.Point(450, 99);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(100, 17);
            this.lblDesc.Text = "شرح";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(15, 96);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(425, 21);
            this.txtDesc.TabIndex = 4;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = true;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPerson,
            this.colPrice,
            this.colDesc});
            this.grid.Location = new System.Drawing.Point(15, 127);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(530, 230);
            this.grid.TabIndex = 5;
            // 
            // colPerson
            // 
            this.colPerson.HeaderText = "شخص";
            this.colPerson.Name = "colPerson";
            this.colPerson.Width = 200;
            // 
            // colPrice
            // 
            this.colPrice.HeaderText = "مبلغ";
            this.colPrice.Name = "colPrice";
            this.colPrice.Width = 120;
            // 
            // colDesc
            // 
            this.colDesc.HeaderText = "شرح";
            this.colDesc.Name = "colDesc";
            this.colDesc.Width = 160;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(15, 367);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 29);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "ذخیره";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FinanceAddGroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 410);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.lblPayWay);
            this.Controls.Add(this.cmbPayWay);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.btnSave);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FinanceAddGroupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FinanceAddGroupForm_Load);
            this.Controls.SetChildIndex(this.lblFormName, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.lblSep, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.DataGridViewComboBoxColumn colPerson;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDesc;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label lblPayWay;
        private System.Windows.Forms.ComboBox cmbPayWay;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Button btnSave;
    }
}
