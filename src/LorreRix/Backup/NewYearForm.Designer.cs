namespace LorreRix.Backup
{
    partial class NewYearForm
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
            this.btnStart = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnClose
            // 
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
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(250, 72);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(135, 20);
            this.lblDate.TabIndex = 1;
            this.lblDate.Text = "تاریخ پایان سال مالی:";
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(100, 70);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(145, 20);
            this.dtpDate.TabIndex = 2;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(130, 110);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(140, 29);
            this.btnStart.TabIndex = 3;
            this.btnStart.Text = "ایجاد سال مالی جدید";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // NewYearForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 155);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.lblDate);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewYearForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "سال مالی جدید";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblDate;
        internal System.Windows.Forms.DateTimePicker dtpDate;
        internal System.Windows.Forms.Button btnStart;
    }
}
