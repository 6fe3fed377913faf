using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;

namespace LorreRix.Report
{
    partial class FullEXReportForm
    {
        private readonly int productId;
        private List<string> CheckedItemNames = new List<string>();
        private List<string[]> ReportRows = new List<string[]>();

        private System.ComponentModel.IContainer components = null;
        private SplitContainer MainSplitter;
        private GroupBox FilterGroup;
        private GroupBox ColumnsGroup;
        private CheckedListBox ColumnsCheckedList;
        private CheckedListBox ColumnsList;
        private ComboBox CompanyBox;
        private ComboBox ClassFilterBox;
        private ComboBox AccountCombo;
        private ComboBox LevelOneBox;
        private ComboBox LevelTwoBox;
        private ComboBox SearchModeBox;
        private ComboBox AccountBox;
        private ComboBox SearchCodeBox;
        private TextBox SearchTextBox;
        private CheckBox IncludeBalanceCheck;
        private ToolStrip ReportToolStrip;
        private ToolStripButton TogglePanelButton;
        private ValdaLor.ToolStripEasyDateTime StartDatePicker;
        private ValdaLor.ToolStripEasyDateTime EndDatePicker;
        private ToolStripComboBox PeriodPresetBox;
        private ToolStripComboBox ViewModeBox;
        private ToolStripComboBox ModeComboBox;
        private ToolStripButton BuildButton;
        private ToolStripButton ExcelButton;
        private ToolStripButton PdfButton;
        private ToolStripButton PrintButton;
        private WebBrowser ReportBrowser;
        private SaveFileDialog ExcelSaveDialog;

        /// <summary>
        /// The stock card; a product id other than 0 selects that product.
        /// </summary>
        public FullEXReportForm(int productId)
        {
            InitializeComponent();
            this.productId = productId;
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
        /// The stores of the one work of the database (WorkID 0).
        /// </summary>
        private string GetExtraCondition()
        {
            return "0";
        }

        private void FullEXReportForm_Load(object sender, EventArgs e)
        {
            FillCompanyItems(CompanyBox, "SELECT ID, Name FROM Product ORDER BY ID");
            FillCompanyItems(ClassFilterBox, "SELECT ID, Name FROM ProductGroup ORDER BY ID");
            FillLookupItems(AccountCombo, "SELECT ID, Name FROM Unit ORDER BY ID");
            FillLookupItems(LevelOneBox, "SELECT ID, Name FROM Unit WHERE UnitID IS NULL OR UnitID = 0 ORDER BY ID");
            FillLookupItems(AccountBox, "SELECT ID, Name FROM Warehouse ORDER BY ID");
            FillLookupItems(SearchCodeBox, "SELECT cusID, cusName FROM cusPerslist ORDER BY cusID");
            LevelTwoBox.Items.Add("همه");
            LevelTwoBox.SelectedIndex = 0;
            for (int i = 1; i < CompanyBox.Items.Count; i++)
            {
                if (((CompanyItem)CompanyBox.Items[i]).Key == productId)
                    CompanyBox.SelectedIndex = i;
            }
            SearchModeBox.SelectedIndex = 0;
            PeriodPresetBox.SelectedIndex = 0;
            ViewModeBox.SelectedIndex = 0;
            ModeComboBox.SelectedIndex = 0;
        }

        private void LevelOneBoxChanged(object sender, EventArgs e)
        {
            var parentId = LevelOneBox.SelectedIndex > 0 ? ((LookupItem)LevelOneBox.SelectedItem).Id : -1;
            FillLookupItems(LevelTwoBox, "SELECT ID, Name FROM Unit WHERE UnitID = ? ORDER BY ID", parentId);
        }

        private void BuildClick(object sender, EventArgs e)
        {
            BuildReport2();
        }

        private void PrintClick(object sender, EventArgs e)
        {
            ReportBrowser.ShowPrintDialog();
        }

        private static void FillCompanyItems(ComboBox box, string sql)
        {
            box.Items.Clear();
            box.Items.Add("همه");
            Utils.OpenConnection();
            var reader = new OleDbCommand(sql, DatabaseHelper.Connection).ExecuteReader();
            while (reader.Read())
                box.Items.Add(new CompanyItem { Key = Convert.ToInt32(reader[0]), Text = reader[1].ToString() });
            reader.Close();
            DatabaseHelper.Connection.Close();
            box.SelectedIndex = 0;
        }

        private static void FillLookupItems(ComboBox box, string sql, params object[] values)
        {
            box.Items.Clear();
            box.Items.Add("همه");
            Utils.OpenConnection();
            var command = new OleDbCommand(sql, DatabaseHelper.Connection);
            foreach (var value in values)
                command.Parameters.AddWithValue("@" + command.Parameters.Count, value);
            var reader = command.ExecuteReader();
            while (reader.Read())
                box.Items.Add(new LookupItem { Id = Convert.ToInt32(reader[0]), Label = reader[1].ToString() });
            reader.Close();
            DatabaseHelper.Connection.Close();
            box.SelectedIndex = 0;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.MainSplitter = new SplitContainer();
            this.FilterGroup = new GroupBox();
            this.ColumnsGroup = new GroupBox();
            this.ColumnsCheckedList = new CheckedListBox();
            this.ColumnsList = new CheckedListBox();
            this.CompanyBox = new ComboBox();
            this.ClassFilterBox = new ComboBox();
            this.AccountCombo = new ComboBox();
            this.LevelOneBox = new ComboBox();
            this.LevelTwoBox = new ComboBox();
            this.SearchModeBox = new ComboBox();
            this.AccountBox = new ComboBox();
            this.SearchCodeBox = new ComboBox();
            this.SearchTextBox = new TextBox();
            this.IncludeBalanceCheck = new CheckBox();
            this.ReportToolStrip = new ToolStrip();
            this.TogglePanelButton = new ToolStripButton();
            this.StartDatePicker = new ValdaLor.ToolStripEasyDateTime();
            this.EndDatePicker = new ValdaLor.ToolStripEasyDateTime();
            this.PeriodPresetBox = new ToolStripComboBox();
            this.ViewModeBox = new ToolStripComboBox();
            this.ModeComboBox = new ToolStripComboBox();
            this.BuildButton = new ToolStripButton();
            this.ExcelButton = new ToolStripButton();
            this.PdfButton = new ToolStripButton();
            this.PrintButton = new ToolStripButton();
            this.ReportBrowser = new WebBrowser();
            this.ExcelSaveDialog = new SaveFileDialog();
            this.MainSplitter.Panel1.SuspendLayout();
            this.MainSplitter.Panel2.SuspendLayout();
            this.MainSplitter.SuspendLayout();
            this.FilterGroup.SuspendLayout();
            this.ColumnsGroup.SuspendLayout();
            this.ReportToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // FilterGroup
            // 
            Control[] filters = { this.CompanyBox, this.ClassFilterBox, this.AccountCombo, this.LevelOneBox, this.LevelTwoBox, this.SearchModeBox, this.AccountBox };
            string[] captions = { "کالا", "گروه کالا", "واحد کالا", "واحد", "زیر واحد", "جستجو بر اساس", "انبار" };
            string[] names = { "CompanyBox", "ClassFilterBox", "AccountCombo", "LevelOneBox", "LevelTwoBox", "SearchModeBox", "AccountBox" };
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
                this.FilterGroup.Controls.Add(label);
                this.FilterGroup.Controls.Add(filters[i]);
            }
            this.SearchModeBox.Items.AddRange(new object[] { "انبار", "نماینده", "تحویل گیرنده" });
            this.SearchModeBox.SelectedIndexChanged += new EventHandler(this.SearchModeChanged);
            this.LevelOneBox.SelectedIndexChanged += new EventHandler(this.LevelOneBoxChanged);
            this.SearchCodeBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SearchCodeBox.Name = "SearchCodeBox";
            this.SearchCodeBox.Location = new System.Drawing.Point(8, 200);
            this.SearchCodeBox.Size = new System.Drawing.Size(150, 22);
            this.SearchCodeBox.Visible = false;
            this.SearchTextBox.Name = "SearchTextBox";
            this.SearchTextBox.Location = new System.Drawing.Point(8, 200);
            this.SearchTextBox.Size = new System.Drawing.Size(150, 22);
            this.SearchTextBox.Visible = false;
            this.IncludeBalanceCheck.Name = "IncludeBalanceCheck";
            this.IncludeBalanceCheck.Location = new System.Drawing.Point(8, 230);
            this.IncludeBalanceCheck.Size = new System.Drawing.Size(237, 22);
            this.IncludeBalanceCheck.Text = "با موجودی ابتدای دوره";
            this.ColumnsCheckedList.Name = "ColumnsCheckedList";
            this.ColumnsCheckedList.Location = new System.Drawing.Point(8, 260);
            this.ColumnsCheckedList.Size = new System.Drawing.Size(237, 4);
            this.FilterGroup.Controls.Add(this.SearchCodeBox);
            this.FilterGroup.Controls.Add(this.SearchTextBox);
            this.FilterGroup.Controls.Add(this.IncludeBalanceCheck);
            this.FilterGroup.Controls.Add(this.ColumnsCheckedList);
            this.FilterGroup.Dock = DockStyle.Fill;
            this.FilterGroup.Name = "FilterGroup";
            this.FilterGroup.Text = "فیلترها";
            // 
            // ColumnsGroup
            // 
            this.ColumnsList.CheckOnClick = true;
            this.ColumnsList.Dock = DockStyle.Fill;
            this.ColumnsList.Name = "ColumnsList";
            this.ColumnsList.Items.AddRange(new object[]
            {
                "ردیف", "فرم", "نام کالا", "ابعاد", "زیر واحد", "برند", "کد کالا", "تاریخ", "شماره سند", "نوع سند",
                "انبار", "شناسه سند", "واحد", "کد فنی", "وارده", "صادره", "مانده"
            });
            for (int i = 0; i < this.ColumnsList.Items.Count; i++)
                this.ColumnsList.SetItemChecked(i, true);
            this.ColumnsGroup.Controls.Add(this.ColumnsList);
            this.ColumnsGroup.Dock = DockStyle.Fill;
            this.ColumnsGroup.Name = "ColumnsGroup";
            this.ColumnsGroup.Text = "ستون‌ها";
            this.ColumnsGroup.Visible = false;
            // 
            // ReportToolStrip
            // 
            this.TogglePanelButton.Image = global::LorreRix.Properties.Resources.Right_1_16;
            this.TogglePanelButton.Click += new EventHandler(this.TogglePanelClick);
            this.PeriodPresetBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PeriodPresetBox.Items.AddRange(new object[] { "بازه دلخواه", "امروز", "هفته جاری", "ماه جاری", "سال جاری", "از تاریخ", "تا تاریخ", "همه" });
            this.PeriodPresetBox.SelectedIndexChanged += new EventHandler(this.PeriodPresetChanged);
            this.ViewModeBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ViewModeBox.Items.AddRange(new object[] { "فیلترها", "ستون‌ها" });
            this.ViewModeBox.SelectedIndexChanged += new EventHandler(this.ViewModeChanged);
            this.ModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ModeComboBox.Items.AddRange(new object[] { "با سربرگ", "بدون سربرگ" });
            this.BuildButton.Text = "تهیه گزارش";
            this.BuildButton.Click += new EventHandler(this.BuildClick);
            this.ExcelButton.Text = "اکسل";
            this.ExcelButton.Click += new EventHandler(this.ExportExcelClick);
            this.PdfButton.Image = global::LorreRix.Properties.Resources.Pdf_16;
            this.PdfButton.Click += new EventHandler(this.ExportPdfClick);
            this.PrintButton.Image = global::LorreRix.Properties.Resources.Print_16;
            this.PrintButton.Click += new EventHandler(this.PrintClick);
            this.ReportToolStrip.Items.AddRange(new ToolStripItem[]
            {
                this.TogglePanelButton, new ToolStripLabel("از"), this.StartDatePicker, new ToolStripLabel("تا"), this.EndDatePicker,
                this.PeriodPresetBox, this.ViewModeBox, this.ModeComboBox, this.BuildButton, this.ExcelButton, this.PdfButton, this.PrintButton
            });
            this.ReportToolStrip.Name = "ReportToolStrip";
            // 
            // MainSplitter
            // 
            this.MainSplitter.Dock = DockStyle.Fill;
            this.MainSplitter.FixedPanel = FixedPanel.Panel1;
            this.MainSplitter.Name = "MainSplitter";
            this.MainSplitter.Panel1.Controls.Add(this.FilterGroup);
            this.MainSplitter.Panel1.Controls.Add(this.ColumnsGroup);
            this.MainSplitter.Panel2.Controls.Add(this.ReportBrowser);
            this.MainSplitter.Size = new System.Drawing.Size(1000, 535);
            this.MainSplitter.SplitterDistance = 260;
            this.ReportBrowser.Dock = DockStyle.Fill;
            this.ReportBrowser.Name = "ReportBrowser";
            this.ExcelSaveDialog.Filter = "Excel|*.xlsx";
            // 
            // FullEXReportForm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.MainSplitter);
            this.Controls.Add(this.ReportToolStrip);
            this.Name = "FullEXReportForm";
            this.Text = "کاردکس کالا";
            this.Load += new EventHandler(this.FullEXReportForm_Load);
            this.FilterGroup.ResumeLayout(false);
            this.ColumnsGroup.ResumeLayout(false);
            this.MainSplitter.Panel1.ResumeLayout(false);
            this.MainSplitter.Panel2.ResumeLayout(false);
            this.MainSplitter.ResumeLayout(false);
            this.ReportToolStrip.ResumeLayout(false);
            this.ReportToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
