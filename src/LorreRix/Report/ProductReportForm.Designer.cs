namespace LorreRix.Report
{
    partial class ProductReportForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripButton btnPreview;
        private System.Windows.Forms.WebBrowser reportBrowser;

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
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnPreview = new System.Windows.Forms.ToolStripButton();
            this.reportBrowser = new System.Windows.Forms.WebBrowser();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnRefresh, this.btnPrint, this.btnPreview });
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(800, 25);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = global::LorreRix.Properties.Resources.Refresh_16;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "تهیه گزارش";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = global::LorreRix.Properties.Resources.Print_16;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "چاپ";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Image = global::LorreRix.Properties.Resources.PrintPreview_16;
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Text = "پیش نمایش";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // reportBrowser
            // 
            this.reportBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportBrowser.Name = "reportBrowser";
            this.reportBrowser.TabIndex = 1;
            // 
            // ProductReportForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.reportBrowser);
            this.Controls.Add(this.toolStrip);
            this.Name = "ProductReportForm";
            this.Load += new System.EventHandler(this.ProductReportForm_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
