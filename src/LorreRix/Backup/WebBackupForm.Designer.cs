namespace LorreRix.Backup
{
    partial class WebBackupForm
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
            this.radioFtp = new System.Windows.Forms.RadioButton();
            this.radioMail = new System.Windows.Forms.RadioButton();
            this.groupFtp = new System.Windows.Forms.GroupBox();
            this.groupMail = new System.Windows.Forms.GroupBox();
            this.checkAuto = new System.Windows.Forms.CheckBox();
            this.numericDays = new System.Windows.Forms.NumericUpDown();
            this.labelDays = new System.Windows.Forms.Label();
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.textFtpServer = new System.Windows.Forms.TextBox();
            this.labelTextFtpServer = new System.Windows.Forms.Label();
            this.textFtpUser = new System.Windows.Forms.TextBox();
            this.labelTextFtpUser = new System.Windows.Forms.Label();
            this.textFtpPass = new System.Windows.Forms.TextBox();
            this.labelTextFtpPass = new System.Windows.Forms.Label();
            this.textMailServer = new System.Windows.Forms.TextBox();
            this.labelTextMailServer = new System.Windows.Forms.Label();
            this.numericPort = new System.Windows.Forms.NumericUpDown();
            this.labelNumericPort = new System.Windows.Forms.Label();
            this.checkSsl = new System.Windows.Forms.CheckBox();
            this.textMailUser = new System.Windows.Forms.TextBox();
            this.labelTextMailUser = new System.Windows.Forms.Label();
            this.textMailPass = new System.Windows.Forms.TextBox();
            this.labelTextMailPass = new System.Windows.Forms.Label();
            this.textSender = new System.Windows.Forms.TextBox();
            this.labelTextSender = new System.Windows.Forms.Label();
            this.textReceiver = new System.Windows.Forms.TextBox();
            this.labelTextReceiver = new System.Windows.Forms.Label();
            this.groupFtp.SuspendLayout();
            this.groupMail.SuspendLayout();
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
            // radioFtp
            // 
            this.radioFtp.Location = new System.Drawing.Point(210, 60);
            this.radioFtp.Name = "radioFtp";
            this.radioFtp.Size = new System.Drawing.Size(175, 24);
            this.radioFtp.TabIndex = 0;
            this.radioFtp.Text = "ارسال به سرور FTP";
            this.radioFtp.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radioMail
            // 
            this.radioMail.Location = new System.Drawing.Point(15, 60);
            this.radioMail.Name = "radioMail";
            this.radioMail.Size = new System.Drawing.Size(175, 24);
            this.radioMail.TabIndex = 1;
            this.radioMail.Text = "ارسال با ایمیل";
            this.radioMail.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // groupFtp
            // 
            this.groupFtp.Location = new System.Drawing.Point(15, 90);
            this.groupFtp.Name = "groupFtp";
            this.groupFtp.Size = new System.Drawing.Size(370, 125);
            this.groupFtp.TabIndex = 2;
            this.groupFtp.TabStop = false;
            this.groupFtp.Text = "FTP";
            // 
            // groupMail
            // 
            this.groupMail.Location = new System.Drawing.Point(15, 220);
            this.groupMail.Name = "groupMail";
            this.groupMail.Size = new System.Drawing.Size(370, 255);
            this.groupMail.TabIndex = 3;
            this.groupMail.TabStop = false;
            this.groupMail.Text = "ایمیل";
            // 
            // labelTextFtpServer
            // 
            this.labelTextFtpServer.Location = new System.Drawing.Point(250, 28);
            this.labelTextFtpServer.Name = "labelTextFtpServer";
            this.labelTextFtpServer.Size = new System.Drawing.Size(110, 22);
            this.labelTextFtpServer.Text = "آدرس سرور FTP:";
            this.groupFtp.Controls.Add(this.labelTextFtpServer);
            // 
            // textFtpServer
            // 
            this.textFtpServer.Location = new System.Drawing.Point(15, 25);
            this.textFtpServer.Name = "textFtpServer";
            this.textFtpServer.Size = new System.Drawing.Size(225, 24);
            this.textFtpServer.TabIndex = 0;
            this.textFtpServer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupFtp.Controls.Add(this.textFtpServer);
            // 
            // labelTextFtpUser
            // 
            this.labelTextFtpUser.Location = new System.Drawing.Point(250, 60);
            this.labelTextFtpUser.Name = "labelTextFtpUser";
            this.labelTextFtpUser.Size = new System.Drawing.Size(110, 22);
            this.labelTextFtpUser.Text = "نام کاربری:";
            this.groupFtp.Controls.Add(this.labelTextFtpUser);
            // 
            // textFtpUser
            // 
            this.textFtpUser.Location = new System.Drawing.Point(15, 57);
            this.textFtpUser.Name = "textFtpUser";
            this.textFtpUser.Size = new System.Drawing.Size(225, 24);
            this.textFtpUser.TabIndex = 1;
            this.textFtpUser.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupFtp.Controls.Add(this.textFtpUser);
            // 
            // labelTextFtpPass
            // 
            this.labelTextFtpPass.Location = new System.Drawing.Point(250, 92);
            this.labelTextFtpPass.Name = "labelTextFtpPass";
            this.labelTextFtpPass.Size = new System.Drawing.Size(110, 22);
            this.labelTextFtpPass.Text = "رمز عبور:";
            this.groupFtp.Controls.Add(this.labelTextFtpPass);
            // 
            // textFtpPass
            // 
            this.textFtpPass.Location = new System.Drawing.Point(15, 89);
            this.textFtpPass.Name = "textFtpPass";
            this.textFtpPass.Size = new System.Drawing.Size(225, 24);
            this.textFtpPass.TabIndex = 2;
            this.textFtpPass.UseSystemPasswordChar = true;
            this.textFtpPass.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupFtp.Controls.Add(this.textFtpPass);
            // 
            // labelTextMailServer
            // 
            this.labelTextMailServer.Location = new System.Drawing.Point(250, 28);
            this.labelTextMailServer.Name = "labelTextMailServer";
            this.labelTextMailServer.Size = new System.Drawing.Size(110, 22);
            this.labelTextMailServer.Text = "سرور SMTP:";
            this.groupMail.Controls.Add(this.labelTextMailServer);
            // 
            // textMailServer
            // 
            this.textMailServer.Location = new System.Drawing.Point(15, 25);
            this.textMailServer.Name = "textMailServer";
            this.textMailServer.Size = new System.Drawing.Size(225, 24);
            this.textMailServer.TabIndex = 0;
            this.textMailServer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupMail.Controls.Add(this.textMailServer);
            // 
            // labelNumericPort
            // 
            this.labelNumericPort.Location = new System.Drawing.Point(250, 60);
            this.labelNumericPort.Name = "labelNumericPort";
            this.labelNumericPort.Size = new System.Drawing.Size(110, 22);
            this.labelNumericPort.Text = "پورت:";
            this.groupMail.Controls.Add(this.labelNumericPort);
            // 
            // numericPort
            // 
            this.numericPort.Location = new System.Drawing.Point(15, 57);
            this.numericPort.Name = "numericPort";
            this.numericPort.Size = new System.Drawing.Size(225, 24);
            this.numericPort.TabIndex = 1;
            this.numericPort.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numericPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.groupMail.Controls.Add(this.numericPort);
            // 
            // checkSsl
            // 
            this.checkSsl.Location = new System.Drawing.Point(15, 89);
            this.checkSsl.Name = "checkSsl";
            this.checkSsl.Size = new System.Drawing.Size(340, 24);
            this.checkSsl.TabIndex = 2;
            this.checkSsl.Text = "اتصال امن (SSL)";
            this.groupMail.Controls.Add(this.checkSsl);
            // 
            // labelTextMailUser
            // 
            this.labelTextMailUser.Location = new System.Drawing.Point(250, 124);
            this.labelTextMailUser.Name = "labelTextMailUser";
            this.labelTextMailUser.Size = new System.Drawing.Size(110, 22);
            this.labelTextMailUser.Text = "نام کاربری:";
            this.groupMail.Controls.Add(this.labelTextMailUser);
            // 
            // textMailUser
            // 
            this.textMailUser.Location = new System.Drawing.Point(15, 121);
            this.textMailUser.Name = "textMailUser";
            this.textMailUser.Size = new System.Drawing.Size(225, 24);
            this.textMailUser.TabIndex = 3;
            this.textMailUser.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupMail.Controls.Add(this.textMailUser);
            // 
            // labelTextMailPass
            // 
            this.labelTextMailPass.Location = new System.Drawing.Point(250, 156);
            this.labelTextMailPass.Name = "labelTextMailPass";
            this.labelTextMailPass.Size = new System.Drawing.Size(110, 22);
            this.labelTextMailPass.Text = "رمز عبور:";
            this.groupMail.Controls.Add(this.labelTextMailPass);
            // 
            // textMailPass
            // 
            this.textMailPass.Location = new System.Drawing.Point(15, 153);
            this.textMailPass.Name = "textMailPass";
            this.textMailPass.Size = new System.Drawing.Size(225, 24);
            this.textMailPass.TabIndex = 4;
            this.textMailPass.UseSystemPasswordChar = true;
            this.textMailPass.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupMail.Controls.Add(this.textMailPass);
            // 
            // labelTextSender
            // 
            this.labelTextSender.Location = new System.Drawing.Point(250, 188);
            this.labelTextSender.Name = "labelTextSender";
            this.labelTextSender.Size = new System.Drawing.Size(110, 22);
            this.labelTextSender.Text = "فرستنده:";
            this.groupMail.Controls.Add(this.labelTextSender);
            // 
            // textSender
            // 
            this.textSender.Location = new System.Drawing.Point(15, 185);
            this.textSender.Name = "textSender";
            this.textSender.Size = new System.Drawing.Size(225, 24);
            this.textSender.TabIndex = 5;
            this.textSender.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupMail.Controls.Add(this.textSender);
            // 
            // labelTextReceiver
            // 
            this.labelTextReceiver.Location = new System.Drawing.Point(250, 220);
            this.labelTextReceiver.Name = "labelTextReceiver";
            this.labelTextReceiver.Size = new System.Drawing.Size(110, 22);
            this.labelTextReceiver.Text = "گیرنده:";
            this.groupMail.Controls.Add(this.labelTextReceiver);
            // 
            // textReceiver
            // 
            this.textReceiver.Location = new System.Drawing.Point(15, 217);
            this.textReceiver.Name = "textReceiver";
            this.textReceiver.Size = new System.Drawing.Size(225, 24);
            this.textReceiver.TabIndex = 6;
            this.textReceiver.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupMail.Controls.Add(this.textReceiver);
            // 
            // checkAuto
            // 
            this.checkAuto.Location = new System.Drawing.Point(165, 485);
            this.checkAuto.Name = "checkAuto";
            this.checkAuto.Size = new System.Drawing.Size(220, 24);
            this.checkAuto.TabIndex = 4;
            this.checkAuto.Text = "ارسال خودکار هر";
            // 
            // numericDays
            // 
            this.numericDays.Location = new System.Drawing.Point(90, 485);
            this.numericDays.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            this.numericDays.Name = "numericDays";
            this.numericDays.Size = new System.Drawing.Size(65, 24);
            this.numericDays.TabIndex = 5;
            // 
            // labelDays
            // 
            this.labelDays.Location = new System.Drawing.Point(15, 488);
            this.labelDays.Name = "labelDays";
            this.labelDays.Size = new System.Drawing.Size(70, 22);
            this.labelDays.Text = "روز";
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(255, 525);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(130, 32);
            this.buttonSend.TabIndex = 6;
            this.buttonSend.Text = "ارسال پشتیبان";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(135, 525);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(110, 32);
            this.buttonSave.TabIndex = 7;
            this.buttonSave.Text = "ذخیره";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(15, 525);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(110, 32);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "انصراف";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // WebBackupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 570);
            this.Controls.Add(this.radioFtp);
            this.Controls.Add(this.radioMail);
            this.Controls.Add(this.groupFtp);
            this.Controls.Add(this.groupMail);
            this.Controls.Add(this.checkAuto);
            this.Controls.Add(this.numericDays);
            this.Controls.Add(this.labelDays);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.Name = "WebBackupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "پشتیبان اینترنتی";
            this.Load += new System.EventHandler(this.WebBackupForm_Load);
            this.groupFtp.ResumeLayout(false);
            this.groupFtp.PerformLayout();
            this.groupMail.ResumeLayout(false);
            this.groupMail.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RadioButton radioFtp;
        private System.Windows.Forms.RadioButton radioMail;
        private System.Windows.Forms.GroupBox groupFtp;
        private System.Windows.Forms.GroupBox groupMail;
        private System.Windows.Forms.CheckBox checkAuto;
        private System.Windows.Forms.NumericUpDown numericDays;
        private System.Windows.Forms.Label labelDays;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TextBox textFtpServer;
        private System.Windows.Forms.Label labelTextFtpServer;
        private System.Windows.Forms.TextBox textFtpUser;
        private System.Windows.Forms.Label labelTextFtpUser;
        private System.Windows.Forms.TextBox textFtpPass;
        private System.Windows.Forms.Label labelTextFtpPass;
        private System.Windows.Forms.TextBox textMailServer;
        private System.Windows.Forms.Label labelTextMailServer;
        private System.Windows.Forms.NumericUpDown numericPort;
        private System.Windows.Forms.Label labelNumericPort;
        private System.Windows.Forms.CheckBox checkSsl;
        private System.Windows.Forms.TextBox textMailUser;
        private System.Windows.Forms.Label labelTextMailUser;
        private System.Windows.Forms.TextBox textMailPass;
        private System.Windows.Forms.Label labelTextMailPass;
        private System.Windows.Forms.TextBox textSender;
        private System.Windows.Forms.Label labelTextSender;
        private System.Windows.Forms.TextBox textReceiver;
        private System.Windows.Forms.Label labelTextReceiver;
    }
}
