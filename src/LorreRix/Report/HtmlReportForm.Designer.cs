namespace LorreRix.Report
{
    partial class HtmlReportForm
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
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.printButton = new System.Windows.Forms.ToolStripButton();
            this.previewButton = new System.Windows.Forms.ToolStripButton();
            this.pageSetupButton = new System.Windows.Forms.ToolStripButton();
            this.browser = new System.Windows.Forms.WebBrowser();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.printButton, this.previewButton, this.pageSetupButton });
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(800, 25);
            // 
            // printButton
            // 
            this.printButton.Image = global::LorreRix.Properties.Resources.FolderPrint_48;
            this.printButton.Name = "printButton";
            this.printButton.Text = "چاپ";
            this.printButton.Click += new System.EventHandler(this.OnPrintClick);
            // 
            // previewButton
            // 
            this.previewButton.Name = "previewButton";
            this.previewButton.Text = "پیش نمایش";
            this.previewButton.Click += new System.EventHandler(this.OnPreviewClick);
            // 
            // pageSetupButton
            // 
            this.pageSetupButton.Name = "pageSetupButton";
            this.pageSetupButton.Text = "تنظیم صفحه";
            this.pageSetupButton.Click += new System.EventHandler(this.OnPageSetupClick);
            // 
            // browser
            // 
            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browser.Location = new System.Drawing.Point(0, 25);
            this.browser.Name = "browser";
            this.browser.Size = new System.Drawing.Size(800, 575);
            // 
            // HtmlReportForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.browser);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.Name = "HtmlReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.HtmlReportForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HtmlReportForm_KeyDown);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton printButton;
        private System.Windows.Forms.ToolStripButton previewButton;
        private System.Windows.Forms.ToolStripButton pageSetupButton;
        protected System.Windows.Forms.WebBrowser browser;
    }
}
