namespace LorreRix.PrintCheck
{
    partial class CheckPrintForm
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
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblWords = new System.Windows.Forms.Label();
            this.lblPayee = new System.Windows.Forms.Label();
            this.txtPayee = new System.Windows.Forms.TextBox();
            this.lblCheck = new System.Windows.Forms.Label();
            this.cmbCheck = new System.Windows.Forms.ComboBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.wbCheck = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(0, 0);
            // 
            // lblFormName
            // 
            this.lblFormName.Size = new System.Drawing.Size(500, 50);
            // 
            // lblSep
            // 
            this.lblSep.Size = new System.Drawing.Size(500, 1);
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(390, 72);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(95, 20);
            this.lblDate.TabIndex = 1;
            this.lblDate.Text = "تاریخ:";
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(240, 70);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(145, 20);
            this.dtpDate.TabIndex = 2;
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(390, 104);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(95, 20);
            this.lblPrice.TabIndex = 3;
            this.lblPrice.Text = "مبلغ:";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(240, 102);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPrice.Size = new System.Drawing.Size(145, 20);
            this.txtPrice.TabIndex = 4;
            this.txtPrice.TextChanged += new System.EventHandler(this.txtPrice_TextChanged);
            // 
            // lblWords
            // 
            this.lblWords.Location = new System.Drawing.Point(15, 130);
            this.lblWords.Name = "lblWords";
            this.lblWords.Size = new System.Drawing.Size(470, 20);
            this.lblWords.TabIndex = 5;
            // 
            // lblPayee
            // 
            this.lblPayee.Location = new System.Drawing.Point(390, 162);
            this.lblPayee.Name = "lblPayee";
            this.lblPayee.Size = new System.Drawing.Size(95, 20);
            this.lblPayee.TabIndex = 6;
            this.lblPayee.Text = "در وجه:";
            // 
            // txtPayee
            // 
            this.txtPayee.Location = new System.Drawing.Point(15, 160);
            this.txtPayee.Name = "txtPayee";
            this.txtPayee.Size = new System.Drawing.Size(370, 20);
            this.txtPayee.TabIndex = 7;
            // 
            // lblCheck
            // 
            this.lblCheck.Location = new System.Drawing.Point(390, 199);
            this.lblCheck.Name = "lblCheck";
            this.lblCheck.Size = new System.Drawing.Size(95, 20);
            this.lblCheck.TabIndex = 10;
            this.lblCheck.Text = "چک:";
            // 
            // cmbCheck
            // 
            this.cmbCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCheck.Location = new System.Drawing.Point(200, 197);
            this.cmbCheck.Name = "cmbCheck";
            this.cmbCheck.Size = new System.Drawing.Size(185, 21);
            this.cmbCheck.TabIndex = 11;
            this.cmbCheck.SelectedIndexChanged += new System.EventHandler(this.cmbCheck_SelectedIndexChanged);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(15, 195);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(140, 29);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = "چاپ چک";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // wbCheck
            // 
            this.wbCheck.Location = new System.Drawing.Point(15, 235);
            this.wbCheck.Name = "wbCheck";
            this.wbCheck.Size = new System.Drawing.Size(470, 150);
            this.wbCheck.TabIndex = 9;
            // 
            // CheckPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 400);
            this.Controls.Add(this.wbCheck);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.cmbCheck);
            this.Controls.Add(this.lblCheck);
            this.Controls.Add(this.txtPayee);
            this.Controls.Add(this.lblPayee);
            this.Controls.Add(this.lblWords);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.lblDate);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Strings.StringTable.aoCfdEPgSSX(-1260522911 ^ -1260409575);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "چاپ چک";
            this.Load += new System.EventHandler(this.CheckPrintForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDate;
        internal System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label lblPrice;
        internal System.Windows.Forms.TextBox txtPrice;
        internal System.Windows.Forms.Label lblWords;
        private System.Windows.Forms.Label lblPayee;
        internal System.Windows.Forms.TextBox txtPayee;
        internal System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label lblCheck;
        internal System.Windows.Forms.ComboBox cmbCheck;
        private System.Windows.Forms.WebBrowser wbCheck;
    }
}
