using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LorreRix.Properties;
using ValdaLor.Code;

namespace LorreRix.Report
{
    partial class WarehouseReportForm
    {
        private readonly DocTypes documentType;
        private List<string> ColTitles = new List<string>();
        private List<string[]> reportRows = new List<string[]>();

        private System.ComponentModel.IContainer components = null;
        private SplitContainer cpanelShowHide;
        private GroupBox optionsGroupBox;
        private GroupBox columnsGroupBox;
        private CheckedListBox optionsCheckedList;
        private CheckedListBox columnsCheckedList;
        private ComboBox itemComboBox;
        private ComboBox customerComboBox;
        private ComboBox locationComboBox;
        private ComboBox warehouseComboBox;
        private ComboBox binComboBox;
        private ComboBox searchTypeComboBox;
        private ComboBox projectComboBox;
        private ComboBox employeeComboBox;
        private TextBox searchTextBox;
        private CheckBox showDetailCheckBox;
        private ToolStrip reportToolStrip;
        private ToolStripButton togglePanelButton;
        private ValdaLor.ToolStripEasyDateTime startDatePicker;
        private ValdaLor.ToolStripEasyDateTime endDatePicker;
        private ToolStripComboBox periodComboBox;
        private ToolStripComboBox viewComboBox;
        private ToolStripButton generateButton;
        private ToolStripButton excelButton;
        private ToolStripButton pdfButton;
        private TabControl tbCNCompare;
        private TabPage tabA4;
        private TabPage tabA5;
        private WebBrowser reportBrowser;
        private SaveFileDialog exportSaveDialog;

        /// <summary>
        /// The report of one kind of storehouse document: Enter, Exit, InBack or OutBack.
        /// </summary>
        public WarehouseReportForm(DocTypes documentType)
        {
            InitializeComponent();
            this.documentType = documentType;
            Text = GetDocumentHeader();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows in date order, the rows of one document together.
        /// </summary>
        private string GetDebitTotalOrderBy()
        {
            return "ORDER BY W2.[DB], W2.[ID]";
        }

        private void WarehouseReportForm_Load(object sender, EventArgs e)
        {
            foreach (ComboBox box in new[] { itemComboBox, customerComboBox, locationComboBox, warehouseComboBox, binComboBox, projectComboBox, employeeComboBox })
            {
                box.Items.Add(Resources.All);
                box.SelectedIndex = 0;
            }
            searchTypeComboBox.SelectedIndex = 0;
            periodComboBox.SelectedIndex = 0;
            viewComboBox.SelectedIndex = 0;
        }

        private void GenerateClick(object sender, EventArgs e)
        {
            GenerateReport();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.cpanelShowHide = new SplitContainer();
            this.optionsGroupBox = new GroupBox();
            this.columnsGroupBox = new GroupBox();
            this.optionsCheckedList = new CheckedListBox();
            this.columnsCheckedList = new CheckedListBox();
            this.itemComboBox = new ComboBox();
            this.customerComboBox = new ComboBox();
            this.locationComboBox = new ComboBox();
            this.warehouseComboBox = new ComboBox();
            this.binComboBox = new ComboBox();
            this.searchTypeComboBox = new ComboBox();
            this.projectComboBox = new ComboBox();
            this.employeeComboBox = new ComboBox();
            this.searchTextBox = new TextBox();
            this.showDetailCheckBox = new CheckBox();
            this.reportToolStrip = new ToolStrip();
            this.togglePanelButton = new ToolStripButton();
            this.startDatePicker = new ValdaLor.ToolStripEasyDateTime();
            this.endDatePicker = new ValdaLor.ToolStripEasyDateTime();
            this.periodComboBox = new ToolStripComboBox();
            this.viewComboBox = new ToolStripComboBox();
            this.generateButton = new ToolStripButton();
            this.excelButton = new ToolStripButton();
            this.pdfButton = new ToolStripButton();
            this.tbCNCompare = new TabControl();
            this.tabA4 = new TabPage();
            this.tabA5 = new TabPage();
            this.reportBrowser = new WebBrowser();
            this.exportSaveDialog = new SaveFileDialog();
            this.cpanelShowHide.Panel1.SuspendLayout();
            this.cpanelShowHide.Panel2.SuspendLayout();
            this.cpanelShowHide.SuspendLayout();
            this.optionsGroupBox.SuspendLayout();
            this.columnsGroupBox.SuspendLayout();
            this.reportToolStrip.SuspendLayout();
            this.tbCNCompare.SuspendLayout();
            this.SuspendLayout();
            // 
            // optionsGroupBox
            // 
            Control[] filters = { this.itemComboBox, this.customerComboBox, this.locationComboBox, this.warehouseComboBox, this.binComboBox, this.searchTypeComboBox, this.projectComboBox };
            string[] captions = { "کالا", "طرف حساب", "محل", "انبار", "قفسه", "جستجو بر اساس", "پروژه / کارمند" };
            string[] names = { "itemComboBox", "customerComboBox", "locationComboBox", "warehouseComboBox", "binComboBox", "searchTypeComboBox", "projectComboBox" };
            for (int i = 0; i < filters.Length; i++)
            {
                Label label = new Label();
                label.Location = new System.Drawing.Point(160, 22 + i * 30);
                label.Size = new System.Drawing.Size(85, 22);
                label.Text = captions[i];
                ((ComboBox)filters[i]).DropDownStyle = ComboBoxStyle.DropDownList;
                filters[i].Location = new System.Drawing.Point(8, 20 + i * 30);
                filters[i].Name = names[i];
                filters[i].Size = new System.Drawing.Size(150, 22);
                filters[i].TabIndex = i;
                this.optionsGroupBox.Controls.Add(label);
                this.optionsGroupBox.Controls.Add(filters[i]);
            }
            this.searchTypeComboBox.Items.AddRange(new object[] { "پروژه", "کارمند", "شرح" });
            this.searchTypeComboBox.SelectedIndexChanged += new EventHandler(this.SearchTypeChanged);
            this.warehouseComboBox.SelectedIndexChanged += new EventHandler(this.WarehouseChanged);
            this.employeeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.employeeComboBox.Name = "employeeComboBox";
            this.employeeComboBox.Location = new System.Drawing.Point(8, 200);
            this.employeeComboBox.Size = new System.Drawing.Size(150, 22);
            this.employeeComboBox.Visible = false;
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Location = new System.Drawing.Point(8, 200);
            this.searchTextBox.Size = new System.Drawing.Size(150, 22);
            this.searchTextBox.Visible = false;
            this.showDetailCheckBox.Name = "showDetailCheckBox";
            this.showDetailCheckBox.Location = new System.Drawing.Point(8, 230);
            this.showDetailCheckBox.Size = new System.Drawing.Size(237, 22);
            this.showDetailCheckBox.Text = "بدون نام و کد انبار";
            this.optionsCheckedList.Name = "optionsCheckedList";
            this.optionsCheckedList.Location = new System.Drawing.Point(8, 260);
            this.optionsCheckedList.Size = new System.Drawing.Size(237, 4);
            this.optionsGroupBox.Controls.Add(this.employeeComboBox);
            this.optionsGroupBox.Controls.Add(this.searchTextBox);
            this.optionsGroupBox.Controls.Add(this.showDetailCheckBox);
            this.optionsGroupBox.Controls.Add(this.optionsCheckedList);
            this.optionsGroupBox.Dock = DockStyle.Fill;
            this.optionsGroupBox.Name = "optionsGroupBox";
            this.optionsGroupBox.Text = "فیلترها";
            // 
            // columnsGroupBox
            // 
            this.columnsCheckedList.CheckOnClick = true;
            this.columnsCheckedList.Dock = DockStyle.Fill;
            this.columnsCheckedList.Name = "columnsCheckedList";
            this.columnsCheckedList.Items.AddRange(new object[]
            {
                "ردیف", "شماره سند", "تاریخ", "کد کالا", "نام کالا", "واحد", "انبار", "قفسه", "محل", "طرف حساب",
                "پروژه", "کارمند", "شرح", "فی", "مبلغ"
            });
            for (int i = 0; i < this.columnsCheckedList.Items.Count; i++)
                this.columnsCheckedList.SetItemChecked(i, true);
            this.columnsGroupBox.Controls.Add(this.columnsCheckedList);
            this.columnsGroupBox.Dock = DockStyle.Fill;
            this.columnsGroupBox.Name = "columnsGroupBox";
            this.columnsGroupBox.Text = "ستون‌ها";
            this.columnsGroupBox.Visible = false;
            // 
            // reportToolStrip
            // 
            this.togglePanelButton.Image = global::LorreRix.Properties.Resources.Right_1_16;
            this.togglePanelButton.Click += new EventHandler(this.TogglePanelClick);
            this.periodComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.periodComboBox.Items.AddRange(new object[] { "بازه دلخواه", "امروز", "هفته جاری", "ماه جاری", "سال جاری", "از تاریخ", "تا تاریخ", "همه" });
            this.periodComboBox.SelectedIndexChanged += new EventHandler(this.PeriodChanged);
            this.viewComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.viewComboBox.Items.AddRange(new object[] { "فیلترها", "ستون‌ها" });
            this.viewComboBox.SelectedIndexChanged += new EventHandler(this.ViewChanged);
            this.generateButton.Text = "تهیه گزارش";
            this.generateButton.Click += new EventHandler(this.GenerateClick);
            this.excelButton.Text = "اکسل";
            this.excelButton.Click += new EventHandler(this.ExportExcelClick);
            this.pdfButton.Image = global::LorreRix.Properties.Resources.Pdf_16;
            this.pdfButton.Click += new EventHandler(this.ExportPdfClick);
            this.reportToolStrip.Items.AddRange(new ToolStripItem[]
            {
                this.togglePanelButton, new ToolStripLabel("از"), this.startDatePicker, new ToolStripLabel("تا"), this.endDatePicker,
                this.periodComboBox, this.viewComboBox, this.generateButton, this.excelButton, this.pdfButton
            });
            this.reportToolStrip.Name = "reportToolStrip";
            // 
            // tbCNCompare
            // 
            this.tabA4.Text = "A4";
            this.tabA5.Text = "A5";
            this.tbCNCompare.Controls.Add(this.tabA4);
            this.tbCNCompare.Controls.Add(this.tabA5);
            this.tbCNCompare.Dock = DockStyle.Top;
            this.tbCNCompare.Height = 24;
            this.tbCNCompare.Name = "tbCNCompare";
            // 
            // cpanelShowHide
            // 
            this.cpanelShowHide.Dock = DockStyle.Fill;
            this.cpanelShowHide.FixedPanel = FixedPanel.Panel1;
            this.cpanelShowHide.Name = "cpanelShowHide";
            this.cpanelShowHide.Panel1.Controls.Add(this.optionsGroupBox);
            this.cpanelShowHide.Panel1.Controls.Add(this.columnsGroupBox);
            this.cpanelShowHide.Panel2.Controls.Add(this.reportBrowser);
            this.cpanelShowHide.Panel2.Controls.Add(this.tbCNCompare);
            this.cpanelShowHide.Size = new System.Drawing.Size(1000, 535);
            this.cpanelShowHide.SplitterDistance = 260;
            this.reportBrowser.Dock = DockStyle.Fill;
            this.reportBrowser.Name = "reportBrowser";
            this.exportSaveDialog.Filter = "Excel|*.xlsx";
            // 
            // WarehouseReportForm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.cpanelShowHide);
            this.Controls.Add(this.reportToolStrip);
            this.Name = "WarehouseReportForm";
            this.Load += new EventHandler(this.WarehouseReportForm_Load);
            this.optionsGroupBox.ResumeLayout(false);
            this.columnsGroupBox.ResumeLayout(false);
            this.cpanelShowHide.Panel1.ResumeLayout(false);
            this.cpanelShowHide.Panel2.ResumeLayout(false);
            this.cpanelShowHide.ResumeLayout(false);
            this.reportToolStrip.ResumeLayout(false);
            this.reportToolStrip.PerformLayout();
            this.tbCNCompare.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
