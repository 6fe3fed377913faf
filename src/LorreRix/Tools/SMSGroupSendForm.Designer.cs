namespace LorreRix.Tools
{
    partial class SMSGroupSendForm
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
            this.lblGroup = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.lblText = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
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
            // lblGroup
            // 
            this.lblGroup.Location = new System.Drawing.Point(290, 72);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(95, 20);
            this.lblGroup.TabIndex = 1;
            this.lblGroup.Text = "گروه اشخاص:";
            // 
            // cmbGroup
            // 
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.Location = new System.Drawing.Point(15, 70);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(270, 21);
            this.cmbGroup.TabIndex = 2;
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(290, 104);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(95, 20);
            this.lblText.TabIndex = 3;
            this.lblText.Text = "متن پیامک:";
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(15, 102);
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(270, 90);
            this.txtText.TabIndex = 4;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(130, 205);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(140, 29);
            this.btnSend.TabIndex = 5;
            this.btnSend.Text = "ارسال";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // SMSGroupSendForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 250);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.lblGroup);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SMSGroupSendForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ارسال پیامک گروهی";
            this.Load += new System.EventHandler(this.SMSGroupSendForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblGroup;
        internal System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.Label lblText;
        internal System.Windows.Forms.TextBox txtText;
        internal System.Windows.Forms.Button btnSend;
    }
}
