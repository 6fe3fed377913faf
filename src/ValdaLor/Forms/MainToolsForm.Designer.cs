namespace ValdaLor.Forms
{
    partial class MainToolsForm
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
            this.tabControlTools = new System.Windows.Forms.TabControl();
            this.tabPageZaman = new System.Windows.Forms.TabPage();
            this.zamanTools = new ValdaLor.ToolsUC.ZamanTools();
            this.tabControlTools.SuspendLayout();
            this.tabPageZaman.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlTools
            // 
            this.tabControlTools.Controls.Add(this.tabPageZaman);
            this.tabControlTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlTools.Location = new System.Drawing.Point(0, 0);
            this.tabControlTools.Name = "tabControlTools";
            this.tabControlTools.RightToLeftLayout = true;
            this.tabControlTools.SelectedIndex = 0;
            this.tabControlTools.Size = new System.Drawing.Size(600, 420);
            this.tabControlTools.TabIndex = 0;
            // 
            // tabPageZaman
            // 
            this.tabPageZaman.Controls.Add(this.zamanTools);
            this.tabPageZaman.Location = new System.Drawing.Point(4, 22);
            this.tabPageZaman.Name = "tabPageZaman";
            this.tabPageZaman.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageZaman.Size = new System.Drawing.Size(592, 394);
            this.tabPageZaman.TabIndex = 0;
            this.tabPageZaman.Text = "ساعت و تاریخ";
            this.tabPageZaman.UseVisualStyleBackColor = true;
            // 
            // zamanTools
            // 
            this.zamanTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zamanTools.Location = new System.Drawing.Point(3, 3);
            this.zamanTools.Name = "zamanTools";
            this.zamanTools.TabIndex = 0;
            // 
            // MainToolsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.tabControlTools);
            this.Name = Strings.StringTable.aoCfdEPgSSX(unchecked(60869803 + -2034337399) ^ -1973451416);
            this.Text = "ابزارها";
            this.tabControlTools.ResumeLayout(false);
            this.tabPageZaman.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControlTools;
        private System.Windows.Forms.TabPage tabPageZaman;
        private ValdaLor.ToolsUC.ZamanTools zamanTools;
    }
}
