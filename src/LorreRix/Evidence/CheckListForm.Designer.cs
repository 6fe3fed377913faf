namespace LorreRix.Evidence
{
    partial class CheckListForm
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
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.lvChecks = new System.Windows.Forms.ListView();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRefresh});
            this.toolStrip.Name = "toolStrip";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "بازخوانی";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lvChecks
            // 
            this.lvChecks.Columns.Add("شماره چک", 100);
            this.lvChecks.Columns.Add("شخص", 140);
            this.lvChecks.Columns.Add("بانک", 100);
            this.lvChecks.Columns.Add("تاریخ", 90);
            this.lvChecks.Columns.Add("مبلغ", 100);
            this.lvChecks.Columns.Add("وضعیت", 80);
            this.lvChecks.Columns.Add("بابت", 80);
            this.lvChecks.Columns.Add("شرح", 160);
            this.lvChecks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvChecks.FullRowSelect = true;
            this.lvChecks.GridLines = true;
            this.lvChecks.Name = "lvChecks";
            this.lvChecks.RightToLeftLayout = true;
            this.lvChecks.UseCompatibleStateImageBehavior = false;
            this.lvChecks.View = System.Windows.Forms.View.Details;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblInfo});
            this.statusStrip.Name = "statusStrip";
            // 
            // lblInfo
            // 
            this.lblInfo.Name = "lblInfo";
            // 
            // CheckListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 450);
            this.Controls.Add(this.lvChecks);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Name = "CheckListForm";
            this.Load += new System.EventHandler(this.CheckListForm_Load);
            this.toolStrip.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ListView lvChecks;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblInfo;
    }
}
