namespace LorreRix.Evidence
{
    partial class FinanceAddForm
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
            this.lblPerson = new System.Windows.Forms.Label();
            this.cmbPerson = new System.Windows.Forms.ComboBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.lblPayWay = new System.Windows.Forms.Label();
            this.cmbPayWay = new System.Windows.Forms.ComboBox();
            this.lblNumber = new System.Windows.Forms.Label();
            this.txtNumber = new System.Windows.Forms.TextBox();
            this.lblRefNo = new System.Windows.Forms.Label();
            this.txtRefNo = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.checkGrid = new ValdaLor.Controls.CheckGrid();
            this.btnSave = new System.Windows.Forms.Button();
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
            this.lblFormName.Size = new System.Drawing.Size(400, 50);
            // 
            // lblSep
            // 
            this.lblSep.Size = new System.Drawing.Size(400, 1);
            // 
            // lblPerson
            // 
            this.lblPerson.Location = new System.Drawing.Point(290, 68);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Size = new System.Drawing.Size(100, 17);
            this.lblPerson.Text = "شخص";
            // 
            // cmbPerson
            // 
            this.cmbPerson.Location = new System.Drawing.Point(15, 65);
            this.cmbPerson.Name = "cmbPerson";
            this.cmbPerson.Size = new System.Drawing.Size(265, 21);
            this.cmbPerson.TabIndex = 2;
            this.cmbPerson.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(290, 99);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(100, 17);
            this.lblPrice.Text = "مبلغ";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(15, 96);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(265, 21);
            this.txtPrice.TabIndex = 3;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(290, 130);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(100, 17);
            this.lblDate.Text = "تاریخ";
            // 
            // dtpDate
            // 
            this.dtpDate.Location = new System.Drawing.Point(15, 127);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(265, 21);
            this.dtpDate.TabIndex = 4;
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblPayWay
            // 
            this.lblPayWay.Location = new System.Drawing.Point(290, 161);
            this.lblPayWay.Name = "lblPayWay";
            this.lblPayWay.Size = new System.Drawing.Size(100, 17);
            this.lblPayWay.Text = "نحوه پرداخت";
            // 
            // cmbPayWay
            // 
            this.cmbPayWay.Location = new System.Drawing.Point(15, 158);
            this.cmbPayWay.Name = "cmbPayWay";
            this.cmbPayWay.Size = new System.Drawing.Size(265, 21);
            this.cmbPayWay.TabIndex = 5;
            this.cmbPayWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblNumber
            // 
            this.lblNumber.Location = new System.Drawing.Point(290, 192);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(100, 17);
            this.lblNumber.Text = "شماره سند";
            // 
            // txtNumber
            // 
            this.txtNumber.Location = new System.Drawing.Point(15, 189);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(265, 21);
            this.txtNumber.TabIndex = 6;
            // 
            // lblRefNo
            // 
            this.lblRefNo.Location = new System.Drawing.Point(290, 223);
            this.lblRefNo.Name = "lblRefNo";
            this.lblRefNo.Size = new System.Drawing.Size(100, 17);
            this.lblRefNo.Text = "شماره پیگیری";
            // 
            // txtRefNo
            // 
            this.txtRefNo.Location = new System.Drawing.Point(15, 220);
            this.txtRefNo.Name = "txtRefNo";
            this.txtRefNo.Size = new System.Drawing.Size(265, 21);
            this.txtRefNo.TabIndex = 7;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(290, 254);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(100, 17);
            this.lblType.Text = "نوع";
            // 
            // cmbType
            // 
            this.cmbType.Location = new System.Drawing.Point(15, 251);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(265, 21);
            this.cmbType.TabIndex = 8;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblDesc
            // 
            this.lblDesc.Location = new System.Drawing.Point(290, 285);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(100, 17);
            this.lblDesc.Text = "شرح";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(15, 282);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(265, 60);
            this.txtDesc.TabIndex = 9;
            this.txtDesc.Multiline = true;
            // 
            // checkGrid
            // 
            this.checkGrid.Location = new System.Drawing.Point(15, 352);
            this.checkGrid.Name = "checkGrid";
            this.checkGrid.Size = new System.Drawing.Size(375, 100);
            this.checkGrid.TabIndex = 10;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(15, 462);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 29);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "ذخیره";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FinanceAddForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 507);
            this.Controls.Add(this.lblPerson);
            this.Controls.Add(this.cmbPerson);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.lblPayWay);
            this.Controls.Add(this.cmbPayWay);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.txtNumber);
            this.Controls.Add(this.lblRefNo);
            this.Controls.Add(this.txtRefNo);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.checkGrid);
            this.Controls.Add(this.btnSave);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FinanceAddForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FinanceAddForm_Load);
            this.Controls.SetChildIndex(this.lblFormName, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.lblSep, 0);
            ((System.ComponentModel.ISupportInitialize)(this.checkGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label lblPerson;
        protected System.Windows.Forms.ComboBox cmbPerson;
        protected System.Windows.Forms.Label lblPrice;
        protected System.Windows.Forms.TextBox txtPrice;
        protected System.Windows.Forms.Label lblDate;
        protected System.Windows.Forms.DateTimePicker dtpDate;
        protected System.Windows.Forms.Label lblPayWay;
        protected System.Windows.Forms.ComboBox cmbPayWay;
        protected System.Windows.Forms.Label lblNumber;
        protected System.Windows.Forms.TextBox txtNumber;
        protected System.Windows.Forms.Label lblRefNo;
        protected System.Windows.Forms.TextBox txtRefNo;
        protected System.Windows.Forms.Label lblType;
        protected System.Windows.Forms.ComboBox cmbType;
        protected System.Windows.Forms.Label lblDesc;
        protected System.Windows.Forms.TextBox txtDesc;
        protected ValdaLor.Controls.CheckGrid checkGrid;
        protected System.Windows.Forms.Button btnSave;
    }
}
