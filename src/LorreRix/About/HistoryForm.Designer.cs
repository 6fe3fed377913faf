namespace LorreRix.About
{
    partial class HistoryForm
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
            this.wbHistory = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // wbHistory
            // 
            this.wbHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbHistory.Name = "wbHistory";
            this.wbHistory.TabIndex = 0;
            // 
            // HistoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.wbHistory);
            this.Name = Strings.StringTable.aoCfdEPgSSX(-555002266 ^ -555614156);
            this.Text = "تاریخچه نسخه ها";
            this.Load += new System.EventHandler(this.HistoryForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser wbHistory;
    }
}
