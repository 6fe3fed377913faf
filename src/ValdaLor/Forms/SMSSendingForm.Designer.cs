namespace ValdaLor.Forms
{
    partial class SMSSendingForm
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
            this.lvMessages = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colPhone = new System.Windows.Forms.ColumnHeader();
            this.colText = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.pbStatus = new System.Windows.Forms.ProgressBar();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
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
            // lvMessages
            // 
            this.lvMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colPhone,
            this.colText,
            this.colStatus});
            this.lvMessages.FullRowSelect = true;
            this.lvMessages.GridLines = true;
            this.lvMessages.HideSelection = false;
            this.lvMessages.Location = new System.Drawing.Point(12, 60);
            this.lvMessages.Name = "lvMessages";
            this.lvMessages.RightToLeftLayout = true;
            this.lvMessages.Size = new System.Drawing.Size(576, 260);
            this.lvMessages.TabIndex = 2;
            this.lvMessages.UseCompatibleStateImageBehavior = false;
            this.lvMessages.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            this.colName.Text = "نام";
            this.colName.Width = 130;
            // 
            // colPhone
            // 
            this.colPhone.Text = "شماره همراه";
            this.colPhone.Width = 110;
            // 
            // colText
            // 
            this.colText.Text = "متن پیام";
            this.colText.Width = 240;
            // 
            // colStatus
            // 
            this.colStatus.Text = "وضعیت";
            this.colStatus.Width = 80;
            // 
            // pbStatus
            // 
            this.pbStatus.Location = new System.Drawing.Point(12, 330);
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new System.Drawing.Size(576, 19);
            this.pbStatus.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbStatus.TabIndex = 3;
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(200, 360);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(388, 29);
            this.lblInfo.TabIndex = 4;
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(12, 360);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(167, 29);
            this.btnSend.TabIndex = 5;
            this.btnSend.Text = "ارسال پیامک";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // SMSSendingForm
            // 
            this.AcceptButton = this.btnSend;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.lvMessages);
            this.Controls.Add(this.pbStatus);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnSend);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SMSSendingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ارسال پیامک";
            this.Load += new System.EventHandler(this.SMSSendingForm_Load);
            this.Controls.SetChildIndex(this.lvMessages, 0);
            this.Controls.SetChildIndex(this.pbStatus, 0);
            this.Controls.SetChildIndex(this.lblInfo, 0);
            this.Controls.SetChildIndex(this.btnSend, 0);
            this.Controls.SetChildIndex(this.lblFormName, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.lblSep, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvMessages;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colPhone;
        private System.Windows.Forms.ColumnHeader colText;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.ProgressBar pbStatus;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnSend;
    }
}
