namespace LorreRix.About
{
    partial class ValdaLorForm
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
            this.lblMaker = new System.Windows.Forms.Label();
            this.lnkSite = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(0, 0);
            // 
            // lblFormName
            // 
            this.lblFormName.Size = new System.Drawing.Size(350, 50);
            // 
            // lblSep
            // 
            this.lblSep.Size = new System.Drawing.Size(350, 1);
            // 
            // lblMaker
            // 
            this.lblMaker.Location = new System.Drawing.Point(15, 70);
            this.lblMaker.Name = "lblMaker";
            this.lblMaker.Size = new System.Drawing.Size(320, 25);
            this.lblMaker.TabIndex = 1;
            this.lblMaker.Text = "ValdaLor";
            this.lblMaker.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lnkSite
            // 
            this.lnkSite.Location = new System.Drawing.Point(15, 105);
            this.lnkSite.Name = "lnkSite";
            this.lnkSite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lnkSite.Size = new System.Drawing.Size(320, 25);
            this.lnkSite.TabIndex = 2;
            this.lnkSite.TabStop = true;
            this.lnkSite.Text = "http://obterio.com/forum/";
            this.lnkSite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSite_LinkClicked);
            // 
            // ValdaLorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 150);
            this.Controls.Add(this.lnkSite);
            this.Controls.Add(this.lblMaker);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1950594795);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "درباره سازنده";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblMaker;
        private System.Windows.Forms.LinkLabel lnkSite;
    }
}
