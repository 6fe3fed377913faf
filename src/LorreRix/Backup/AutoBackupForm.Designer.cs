namespace LorreRix.Backup
{
    partial class AutoBackupForm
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
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.lblDays = new System.Windows.Forms.Label();
            this.numDays = new System.Windows.Forms.NumericUpDown();
            this.lblPath = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.dlgFolder = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numDays)).BeginInit();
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
            // chkAuto
            // 
            this.chkAuto.Location = new System.Drawing.Point(185, 65);
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Size = new System.Drawing.Size(200, 24);
            this.chkAuto.TabIndex = 1;
            this.chkAuto.Text = "پشتیبان گیری خودکار";
            this.chkAuto.UseVisualStyleBackColor = true;
            // 
            // lblDays
            // 
            this.lblDays.Location = new System.Drawing.Point(290, 100);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(95, 20);
            this.lblDays.TabIndex = 2;
            this.lblDays.Text = "هر چند روز:";
            // 
            // numDays
            // 
            this.numDays.Location = new System.Drawing.Point(200, 98);
            this.numDays.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            this.numDays.Name = "numDays";
            this.numDays.Size = new System.Drawing.Size(85, 20);
            this.numDays.TabIndex = 3;
            // 
            // lblPath
            // 
            this.lblPath.Location = new System.Drawing.Point(290, 132);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(95, 20);
            this.lblPath.TabIndex = 4;
            this.lblPath.Text = "پوشه پشتیبان:";
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(50, 130);
            this.txtPath.Name = "txtPath";
            this.txtPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPath.Size = new System.Drawing.Size(235, 20);
            this.txtPath.TabIndex = 5;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(15, 128);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(30, 24);
            this.btnBrowse.TabIndex = 6;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(130, 170);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(140, 29);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "ذخیره";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // AutoBackupForm
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 215);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.numDays);
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.chkAuto);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoBackupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "پشتیبان گیری خودکار";
            this.Load += new System.EventHandler(this.AutoBackupForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numDays)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.CheckBox chkAuto;
        private System.Windows.Forms.Label lblDays;
        internal System.Windows.Forms.NumericUpDown numDays;
        private System.Windows.Forms.Label lblPath;
        internal System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Button btnBrowse;
        internal System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.FolderBrowserDialog dlgFolder;
    }
}
