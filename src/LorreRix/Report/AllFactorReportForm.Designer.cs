namespace LorreRix.Report
{
    partial class AllFactorReportForm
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
            this.fromLabel = new System.Windows.Forms.ToolStripLabel();
            this.startDatePicker = new ValdaLor.ToolStripEasyDateTime();
            this.toLabel = new System.Windows.Forms.ToolStripLabel();
            this.endDatePicker = new ValdaLor.ToolStripEasyDateTime();
            this.showButton = new System.Windows.Forms.ToolStripButton();
            this.printButton = new System.Windows.Forms.ToolStripButton();
            this.previewButton = new System.Windows.Forms.ToolStripButton();
            this.pageSetupButton = new System.Windows.Forms.ToolStripButton();
            this.filterPanel = new System.Windows.Forms.Panel();
            this.reportTypeCombo = new System.Windows.Forms.ComboBox();
            this.viewModeComboBox = new System.Windows.Forms.ComboBox();
            this.firstAccountBox = new System.Windows.Forms.TextBox();
            this.secondAccountBox = new System.Windows.Forms.TextBox();
            this.firstFilterCombo = new System.Windows.Forms.ComboBox();
            this.secondFilterCombo = new System.Windows.Forms.ComboBox();
            this.thirdFilterCombo = new System.Windows.Forms.ComboBox();
            this.columnList = new System.Windows.Forms.CheckedListBox();
            this.reportBrowser = new System.Windows.Forms.WebBrowser();
            this.toolStrip.SuspendLayout();
            this.filterPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.fromLabel, this.startDatePicker, this.toLabel, this.endDatePicker, this.showButton, this.printButton, this.previewButton, this.pageSetupButton });
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1000, 25);
            // 
            // fromLabel
            // 
            this.fromLabel.Name = "fromLabel";
            this.fromLabel.Text = "از تاریخ";
            // 
            // startDatePicker
            // 
            this.startDatePicker.Name = "startDatePicker";
            this.startDatePicker.Size = new System.Drawing.Size(100, 22);
            this.startDatePicker.UsePersianFormat = true;
            // 
            // toLabel
            // 
            this.toLabel.Name = "toLabel";
            this.toLabel.Text = "تا تاریخ";
            // 
            // endDatePicker
            // 
            this.endDatePicker.Name = "endDatePicker";
            this.endDatePicker.Size = new System.Drawing.Size(100, 22);
            this.endDatePicker.UsePersianFormat = true;
            // 
            // showButton
            // 
            this.showButton.Image = global::LorreRix.Properties.Resources.Refresh_16;
            this.showButton.Name = "showButton";
            this.showButton.Text = "نمایش گزارش";
            this.showButton.Click += new System.EventHandler(this.OnReportTypeChanged);
            // 
            // printButton
            // 
            this.printButton.Name = "printButton";
            this.printButton.Text = "چاپ";
            this.printButton.Click += new System.EventHandler(this.OnPrintClick);
            // 
            // previewButton
            // 
            this.previewButton.Name = "previewButton";
            this.previewButton.Text = "پیش نمایش";
            this.previewButton.Click += new System.EventHandler(this.OnPrintPreviewClick);
            // 
            // pageSetupButton
            // 
            this.pageSetupButton.Name = "pageSetupButton";
            this.pageSetupButton.Text = "تنظیم صفحه";
            this.pageSetupButton.Click += new System.EventHandler(this.OnPageSetupClick);
            // 
            // filterPanel
            // 
            this.filterPanel.Controls.Add(this.reportTypeCombo);
            this.filterPanel.Controls.Add(this.viewModeComboBox);
            this.filterPanel.Controls.Add(this.firstAccountBox);
            this.filterPanel.Controls.Add(this.secondAccountBox);
            this.filterPanel.Controls.Add(this.firstFilterCombo);
            this.filterPanel.Controls.Add(this.secondFilterCombo);
            this.filterPanel.Controls.Add(this.thirdFilterCombo);
            this.filterPanel.Controls.Add(this.columnList);
            this.filterPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.filterPanel.Name = "filterPanel";
            this.filterPanel.Size = new System.Drawing.Size(220, 575);
            // 
            // reportTypeCombo
            // 
            this.reportTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.reportTypeCombo.Items.AddRange(new object[] { "گزارش ریز فاکتورها" });
            this.reportTypeCombo.Location = new System.Drawing.Point(10, 10);
            this.reportTypeCombo.Name = "reportTypeCombo";
            this.reportTypeCombo.Size = new System.Drawing.Size(200, 21);
            // 
            // viewModeComboBox
            // 
            this.viewModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.viewModeComboBox.Items.AddRange(new object[] { "A4", "A5" });
            this.viewModeComboBox.Location = new System.Drawing.Point(10, 40);
            this.viewModeComboBox.Name = "viewModeComboBox";
            this.viewModeComboBox.Size = new System.Drawing.Size(200, 21);
            // 
            // firstAccountBox
            // 
            this.firstAccountBox.Location = new System.Drawing.Point(10, 70);
            this.firstAccountBox.Name = "firstAccountBox";
            this.firstAccountBox.Size = new System.Drawing.Size(200, 20);
            // 
            // secondAccountBox
            // 
            this.secondAccountBox.Location = new System.Drawing.Point(10, 100);
            this.secondAccountBox.Name = "secondAccountBox";
            this.secondAccountBox.Size = new System.Drawing.Size(200, 20);
            // 
            // firstFilterCombo
            // 
            this.firstFilterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.firstFilterCombo.Location = new System.Drawing.Point(10, 130);
            this.firstFilterCombo.Name = "firstFilterCombo";
            this.firstFilterCombo.Size = new System.Drawing.Size(200, 21);
            // 
            // secondFilterCombo
            // 
            this.secondFilterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.secondFilterCombo.Location = new System.Drawing.Point(10, 160);
            this.secondFilterCombo.Name = "secondFilterCombo";
            this.secondFilterCombo.Size = new System.Drawing.Size(200, 21);
            // 
            // thirdFilterCombo
            // 
            this.thirdFilterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.thirdFilterCombo.Location = new System.Drawing.Point(10, 190);
            this.thirdFilterCombo.Name = "thirdFilterCombo";
            this.thirdFilterCombo.Size = new System.Drawing.Size(200, 21);
            // 
            // columnList
            // 
            this.columnList.CheckOnClick = true;
            this.columnList.Items.AddRange(new object[] { "ردیف", "شماره فاکتور", "تاریخ", "طرف حساب", "کد طرف حساب", "انبار", "ثبت کننده", "توضیحات", "شماره پیگیری", "تاریخ سررسید", "ساعت", "نوع پرداخت", "مبلغ", "تخفیف", "مالیات", "هزینه", "قابل پرداخت", "پرداختی", "مانده" });
            this.columnList.Location = new System.Drawing.Point(10, 220);
            this.columnList.Name = "columnList";
            this.columnList.Size = new System.Drawing.Size(200, 340);
            // 
            // reportBrowser
            // 
            this.reportBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportBrowser.Name = "reportBrowser";
            // 
            // AllFactorReportForm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.reportBrowser);
            this.Controls.Add(this.filterPanel);
            this.Controls.Add(this.toolStrip);
            this.Name = "AllFactorReportForm";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.filterPanel.ResumeLayout(false);
            this.filterPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripLabel fromLabel;
        private ValdaLor.ToolStripEasyDateTime startDatePicker;
        private System.Windows.Forms.ToolStripLabel toLabel;
        private ValdaLor.ToolStripEasyDateTime endDatePicker;
        private System.Windows.Forms.ToolStripButton showButton;
        private System.Windows.Forms.ToolStripButton printButton;
        private System.Windows.Forms.ToolStripButton previewButton;
        private System.Windows.Forms.ToolStripButton pageSetupButton;
        private System.Windows.Forms.Panel filterPanel;
        private System.Windows.Forms.ComboBox reportTypeCombo;
        private System.Windows.Forms.ComboBox viewModeComboBox;
        private System.Windows.Forms.TextBox firstAccountBox;
        private System.Windows.Forms.TextBox secondAccountBox;
        private System.Windows.Forms.ComboBox firstFilterCombo;
        private System.Windows.Forms.ComboBox secondFilterCombo;
        private System.Windows.Forms.ComboBox thirdFilterCombo;
        private System.Windows.Forms.CheckedListBox columnList;
        private System.Windows.Forms.WebBrowser reportBrowser;
    }
}
