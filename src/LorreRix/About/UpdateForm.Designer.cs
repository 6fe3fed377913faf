namespace LorreRix.About
{
    partial class UpdateForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateForm));
            this.pbStatus = new System.Windows.Forms.ProgressBar();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnCheck = new System.Windows.Forms.Button();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(300, 0);
            // 
            // lblFormName
            // 
            this.lblFormName.Size = new System.Drawing.Size(350, 50);
            // 
            // lblSep
            // 
            this.lblSep.Size = new System.Drawing.Size(350, 1);
            // 
            // pbStatus
            // 
            this.pbStatus.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pbStatus.Location = new System.Drawing.Point(15, 141);
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new System.Drawing.Size(320, 19);
            this.pbStatus.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbStatus.TabIndex = 2;
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(15, 99);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(320, 30);
            this.lblInfo.TabIndex = 3;
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCheck
            // 
            this.btnCheck.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnCheck.Location = new System.Drawing.Point(92, 174);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(167, 29);
            this.btnCheck.TabIndex = 4;
            this.btnCheck.Text = global::LorreRix.Controls.ll.check_update;
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // chkAuto
            // 
            this.chkAuto.AutoSize = true;
            this.chkAuto.Location = new System.Drawing.Point(79, 71);
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Size = new System.Drawing.Size(193, 17);
            this.chkAuto.TabIndex = 5;
            this.chkAuto.Text = global::LorreRix.Controls.ll.AutoCheckUpdateOnStart;
            this.chkAuto.UseVisualStyleBackColor = true;
            // 
            // Ufo
            // 
            this.AcceptButton = this.btnCheck;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 220);
            this.Controls.Add(this.chkAuto);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.pbStatus);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ufo";
            this.Text = global::LorreRix.Controls.ll.check_update;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Ufo_FormClosing);
            this.Load += new System.EventHandler(this.Ufo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownF);
            this.Controls.SetChildIndex(this.pbStatus, 0);
            this.Controls.SetChildIndex(this.lblInfo, 0);
            this.Controls.SetChildIndex(this.btnCheck, 0);
            this.Controls.SetChildIndex(this.chkAuto, 0);
            this.Controls.SetChildIndex(this.lblFormName, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.lblSep, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lblInfo;
        public System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.ProgressBar pbStatus;
        private System.Windows.Forms.CheckBox chkAuto;
    }
}
