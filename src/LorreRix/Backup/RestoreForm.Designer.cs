namespace LorreRix.Backup
{
    partial class RestoreForm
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
            this.lblFile = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnRestore = new System.Windows.Forms.Button();
            this.dlgFile = new System.Windows.Forms.OpenFileDialog();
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
            // lblFile
            // 
            this.lblFile.Location = new System.Drawing.Point(290, 72);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(95, 20);
            this.lblFile.TabIndex = 1;
            this.lblFile.Text = "فایل پشتیبان:";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(50, 70);
            this.txtFile.Name = "txtFile";
            this.txtFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFile.Size = new System.Drawing.Size(235, 20);
            this.txtFile.TabIndex = 2;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(15, 68);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(30, 24);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.Location = new System.Drawing.Point(130, 110);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(140, 29);
            this.btnRestore.TabIndex = 4;
            this.btnRestore.Text = "بازیابی";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // dlgFile
            // 
            this.dlgFile.Filter = "Access (*.mdb)|*.mdb|*.*|*.*";
            // 
            // RestoreForm
            // 
            this.AcceptButton = this.btnRestore;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 155);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.lblFile);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Strings.StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -892219524);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "بازیابی پشتیبان";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFile;
        internal System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btnBrowse;
        internal System.Windows.Forms.Button btnRestore;
        private System.Windows.Forms.OpenFileDialog dlgFile;
    }
}
