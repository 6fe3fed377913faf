namespace LorreRix.Backup
{
    partial class DatabaseOptimiseForm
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
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnOptimise = new System.Windows.Forms.Button();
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
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(15, 65);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(370, 40);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "بهینه سازی، فضای خالی بانک اطلاعاتی را آزاد می کند.";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOptimise
            // 
            this.btnOptimise.Location = new System.Drawing.Point(130, 115);
            this.btnOptimise.Name = "btnOptimise";
            this.btnOptimise.Size = new System.Drawing.Size(140, 29);
            this.btnOptimise.TabIndex = 2;
            this.btnOptimise.Text = "بهینه سازی";
            this.btnOptimise.UseVisualStyleBackColor = true;
            this.btnOptimise.Click += new System.EventHandler(this.btnOptimise_Click);
            // 
            // DatabaseOptimiseForm
            // 
            this.AcceptButton = this.btnOptimise;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 160);
            this.Controls.Add(this.btnOptimise);
            this.Controls.Add(this.lblInfo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseOptimiseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "بهینه سازی بانک اطلاعاتی";
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Label lblInfo;
        internal System.Windows.Forms.Button btnOptimise;
    }
}
