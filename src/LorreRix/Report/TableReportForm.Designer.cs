namespace LorreRix.Report
{
    partial class TableReportForm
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
            this.showButton = new System.Windows.Forms.ToolStripButton();
            this.printButton = new System.Windows.Forms.ToolStripButton();
            this.previewButton = new System.Windows.Forms.ToolStripButton();
            this.pageSetupButton = new System.Windows.Forms.ToolStripButton();
            this.excelButton = new System.Windows.Forms.ToolStripButton();
            this.paperSizeComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.filterPanel = new System.Windows.Forms.Panel();
            this.periodComboBox = new System.Windows.Forms.ComboBox();
            this.startDateLabel = new System.Windows.Forms.Label();
            this.startDatePicker = new System.Windows.Forms.DateTimePicker();
            this.endDateLabel = new System.Windows.Forms.Label();
            this.endDatePicker = new System.Windows.Forms.DateTimePicker();
            this.filterLabel = new System.Windows.Forms.Label();
            this.filterComboBox = new System.Windows.Forms.ComboBox();
            this.reportBrowser = new System.Windows.Forms.WebBrowser();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip.SuspendLayout();
            this.filterPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.showButton, this.printButton, this.previewButton, this.pageSetupButton, this.excelButton, this.paperSizeComboBox });
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(760, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // showButton
            // 
            this.showButton.Image = global::LorreRix.Properties.Resources.Report_16;
            this.showButton.Name = "showButton";
            this.showButton.Text = "نمایش گزارش";
            this.showButton.Click += new System.EventHandler(this.ShowButton_Click);
            // 
            // printButton
            // 
            this.printButton.Image = global::LorreRix.Properties.Resources.Print_16;
            this.printButton.Name = "printButton";
            this.printButton.Text = "چاپ";
            this.printButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // previewButton
            // 
            this.previewButton.Image = global::LorreRix.Properties.Resources.PrintPreview_16;
            this.previewButton.Name = "previewButton";
            this.previewButton.Text = "پیش نمایش";
            this.previewButton.Click += new System.EventHandler(this.PreviewButton_Click);
            // 
            // pageSetupButton
            // 
            this.pageSetupButton.Image = global::LorreRix.Properties.Resources.PrintSetup_16;
            this.pageSetupButton.Name = "pageSetupButton";
            this.pageSetupButton.Text = "تنظیم صفحه";
            this.pageSetupButton.Click += new System.EventHandler(this.PageSetupButton_Click);
            // 
            // excelButton
            // 
            this.excelButton.Name = "excelButton";
            this.excelButton.Text = "خروجی اکسل";
            this.excelButton.Click += new System.EventHandler(this.ExcelButton_Click);
            // 
            // paperSizeComboBox
            // 
            this.paperSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paperSizeComboBox.Items.AddRange(new object[] { "A4", "A5" });
            this.paperSizeComboBox.Name = "paperSizeComboBox";
            this.paperSizeComboBox.Size = new System.Drawing.Size(75, 25);
            // 
            // filterPanel
            // 
            this.filterPanel.Controls.Add(this.periodComboBox);
            this.filterPanel.Controls.Add(this.startDateLabel);
            this.filterPanel.Controls.Add(this.startDatePicker);
            this.filterPanel.Controls.Add(this.endDateLabel);
            this.filterPanel.Controls.Add(this.endDatePicker);
            this.filterPanel.Controls.Add(this.filterLabel);
            this.filterPanel.Controls.Add(this.filterComboBox);
            this.filterPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.filterPanel.Location = new System.Drawing.Point(0, 25);
            this.filterPanel.Name = "filterPanel";
            this.filterPanel.Size = new System.Drawing.Size(760, 36);
            this.filterPanel.TabIndex = 1;
            // 
            // periodComboBox
            // 
            this.periodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.periodComboBox.Items.AddRange(new object[] { "بازه دلخواه", "امروز", "این هفته", "این ماه", "امسال" });
            this.periodComboBox.Location = new System.Drawing.Point(5, 6);
            this.periodComboBox.Name = "periodComboBox";
            this.periodComboBox.Size = new System.Drawing.Size(100, 22);
            this.periodComboBox.TabIndex = 3;
            this.periodComboBox.SelectedIndexChanged += new System.EventHandler(this.PeriodComboBox_SelectedIndexChanged);
            // 
            // startDateLabel
            // 
            this.startDateLabel.Location = new System.Drawing.Point(690, 9);
            this.startDateLabel.Name = "startDateLabel";
            this.startDateLabel.Size = new System.Drawing.Size(60, 20);
            this.startDateLabel.Text = "از تاریخ";
            // 
            // startDatePicker
            // 
            this.startDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.startDatePicker.Location = new System.Drawing.Point(580, 6);
            this.startDatePicker.Name = "startDatePicker";
            this.startDatePicker.Size = new System.Drawing.Size(105, 22);
            this.startDatePicker.TabIndex = 0;
            // 
            // endDateLabel
            // 
            this.endDateLabel.Location = new System.Drawing.Point(515, 9);
            this.endDateLabel.Name = "endDateLabel";
            this.endDateLabel.Size = new System.Drawing.Size(60, 20);
            this.endDateLabel.Text = "تا تاریخ";
            // 
            // endDatePicker
            // 
            this.endDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.endDatePicker.Location = new System.Drawing.Point(405, 6);
            this.endDatePicker.Name = "endDatePicker";
            this.endDatePicker.Size = new System.Drawing.Size(105, 22);
            this.endDatePicker.TabIndex = 1;
            // 
            // filterLabel
            // 
            this.filterLabel.Location = new System.Drawing.Point(305, 9);
            this.filterLabel.Name = "filterLabel";
            this.filterLabel.Size = new System.Drawing.Size(95, 20);
            // 
            // filterComboBox
            // 
            this.filterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterComboBox.Location = new System.Drawing.Point(110, 6);
            this.filterComboBox.Name = "filterComboBox";
            this.filterComboBox.Size = new System.Drawing.Size(190, 22);
            this.filterComboBox.TabIndex = 2;
            // 
            // reportBrowser
            // 
            this.reportBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.reportBrowser.Name = "reportBrowser";
            this.reportBrowser.TabIndex = 2;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Excel Files (*.xlsx)|*.xlsx";
            // 
            // TableReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 500);
            this.Controls.Add(this.reportBrowser);
            this.Controls.Add(this.filterPanel);
            this.Controls.Add(this.toolStrip);
            this.Name = "TableReportForm";
            this.Load += new System.EventHandler(this.TableReportForm_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.filterPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton showButton;
        private System.Windows.Forms.ToolStripButton printButton;
        private System.Windows.Forms.ToolStripButton previewButton;
        private System.Windows.Forms.ToolStripButton pageSetupButton;
        private System.Windows.Forms.ToolStripButton excelButton;
        private System.Windows.Forms.ToolStripComboBox paperSizeComboBox;
        private System.Windows.Forms.Panel filterPanel;
        private System.Windows.Forms.ComboBox periodComboBox;
        private System.Windows.Forms.Label startDateLabel;
        private System.Windows.Forms.DateTimePicker startDatePicker;
        private System.Windows.Forms.Label endDateLabel;
        private System.Windows.Forms.DateTimePicker endDatePicker;
        private System.Windows.Forms.Label filterLabel;
        private System.Windows.Forms.ComboBox filterComboBox;
        protected System.Windows.Forms.WebBrowser reportBrowser;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
