namespace LorreRix.Framework
{
    partial class CheckingForm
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
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.lvChecks = new System.Windows.Forms.ListView();
            this.colNumber = new System.Windows.Forms.ColumnHeader();
            this.colPerson = new System.Windows.Forms.ColumnHeader();
            this.colBank = new System.Windows.Forms.ColumnHeader();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colPrice = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.lblTotal = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(0, 0);
            // 
            // lblFormName
            // 
            this.lblFormName.Size = new System.Drawing.Size(600, 50);
            // 
            // lblSep
            // 
            this.lblSep.Size = new System.Drawing.Size(600, 1);
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(470, 67);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(115, 20);
            this.lblTo.TabIndex = 1;
            this.lblTo.Text = "سررسید تا تاریخ:";
            // 
            // dtpTo
            // 
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(330, 65);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(135, 20);
            this.dtpTo.TabIndex = 2;
            this.dtpTo.ValueChanged += new System.EventHandler(this.dtpTo_ValueChanged);
            // 
            // lvChecks
            // 
            this.lvChecks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNumber,
            this.colPerson,
            this.colBank,
            this.colDate,
            this.colPrice,
            this.colStatus});
            this.lvChecks.FullRowSelect = true;
            this.lvChecks.GridLines = true;
            this.lvChecks.Location = new System.Drawing.Point(15, 95);
            this.lvChecks.Name = "lvChecks";
            this.lvChecks.RightToLeftLayout = true;
            this.lvChecks.Size = new System.Drawing.Size(570, 250);
            this.lvChecks.TabIndex = 3;
            this.lvChecks.View = System.Windows.Forms.View.Details;
            // 
            // colNumber
            // 
            this.colNumber.Text = "شماره چک";
            this.colNumber.Width = 90;
            // 
            // colPerson
            // 
            this.colPerson.Text = "شخص";
            this.colPerson.Width = 130;
            // 
            // colBank
            // 
            this.colBank.Text = "بانک";
            this.colBank.Width = 80;
            // 
            // colDate
            // 
            this.colDate.Text = "سررسید";
            this.colDate.Width = 85;
            // 
            // colPrice
            // 
            this.colPrice.Text = "مبلغ";
            this.colPrice.Width = 100;
            // 
            // colStatus
            // 
            this.colStatus.Text = "وضعیت";
            this.colStatus.Width = 80;
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(15, 352);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(570, 20);
            this.lblTotal.TabIndex = 4;
            // 
            // CheckingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 385);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lvChecks);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.lblTo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Strings.StringTable.aoCfdEPgSSX(-5283729 ^ -5437797);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "چک های سررسید";
            this.Load += new System.EventHandler(this.CheckingForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTo;
        internal System.Windows.Forms.DateTimePicker dtpTo;
        internal System.Windows.Forms.ListView lvChecks;
        private System.Windows.Forms.ColumnHeader colNumber;
        private System.Windows.Forms.ColumnHeader colPerson;
        private System.Windows.Forms.ColumnHeader colBank;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.ColumnHeader colPrice;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.Label lblTotal;
    }
}
