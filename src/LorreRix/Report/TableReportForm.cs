using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using Formatters;
using PrintLayout;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace LorreRix.Report
{
    /// <summary>
    /// The report of one query between two dates into the WebBrowser. Each report window gives its
    /// title, query, date field, columns and the one filter its name implies; the rows and the
    /// totals go through ReceiptFormatter's table report.
    /// </summary>
    public partial class TableReportForm : LocalForm
    {
        public const string NoRowsText = "اطلاعاتی برای نمایش وجود ندارد.";

        protected enum ColumnKind { Row, Text, Date, Amount, Quantity, Price, Way, DocLabel }

        protected class ReportColumn
        {
            public string Title;
            public string Field;
            public ColumnKind Kind;
        }

        protected class ReportOption
        {
            public int ID;
            public string Text;

            public override string ToString()
            {
                return Text;
            }
        }

        protected string ReportTitle = "";
        // The query holds ":filter" where Utils.GetDateCmd puts the date range and "{where}" where
        // the chosen filter goes, after it, as " AND <FilterField> = ?".
        protected string Query = "";
        protected string DateField = "";
        protected string FilterField = "";
        protected string FilterTitle = "";
        protected string FilterQuery = "";
        // The filter chosen when the window opens, as a caller's id (0: all).
        protected int InitialFilter;
        // The report is built as the window opens, as the product list's reports are.
        protected bool ShowOnLoad;
        protected readonly List<ReportOption> FilterOptions = new List<ReportOption>();
        protected readonly List<ReportColumn> Columns = new List<ReportColumn>();
        protected List<string> headers = new List<string>();
        protected List<string[]> rows = new List<string[]>();
        protected double[] totals;
        // The days and amounts of a chart report; null for a table alone.
        protected List<ValdaLor.Classes.ChartData> chartData;

        internal string ReportHtml { get; private set; }

        internal List<string[]> ReportRows { get { return rows; } }

        public TableReportForm()
        {
            InitializeComponent();
            Name = GetType().Name;
            paperSizeComboBox.SelectedIndex = 0;
            // The report opens on this year.
            periodComboBox.SelectedIndex = 4;
        }

        internal DateTime StartDate { get { return startDatePicker.Value.Date; } set { startDatePicker.Value = value; } }
        internal DateTime EndDate { get { return endDatePicker.Value.Date; } set { endDatePicker.Value = value; } }

        /// <summary>
        /// Chooses the filter whose ID is given; 0 is "all".
        /// </summary>
        internal void SelectFilter(int id)
        {
            EnsureFilterLoaded();
            filterComboBox.SelectedIndex = 0;
            for (int i = 1; i < filterComboBox.Items.Count; i++)
                if (((ReportOption)filterComboBox.Items[i]).ID == id)
                    filterComboBox.SelectedIndex = i;
        }

        protected void AddColumn(string title, string field, ColumnKind kind)
        {
            Columns.Add(new ReportColumn { Title = title, Field = field, Kind = kind });
        }

        private void TableReportForm_Load(object sender, EventArgs e)
        {
            EnsureFilterLoaded();
            if (ShowOnLoad)
                GenerateReport();
        }

        private void EnsureFilterLoaded()
        {
            if (filterComboBox.Items.Count > 0)
                return;
            filterLabel.Text = FilterTitle;
            filterLabel.Visible = filterComboBox.Visible = FilterTitle != "";
            filterComboBox.Items.Add("همه");
            if (FilterQuery != "")
            {
                Utils.OpenConnection();
                try
                {
                    OleDbDataReader reader = new OleDbCommand(FilterQuery, DatabaseHelper.Connection).ExecuteReader();
                    while (reader.Read())
                    {
                        // A name in two columns (a person's name and family) is shown as one.
                        string text = reader[1].ToString();
                        if (reader.FieldCount > 2)
                            text = (text + " " + reader[2].ToString()).Trim();
                        FilterOptions.Add(new ReportOption { ID = int.Parse(reader[0].ToString()), Text = text });
                    }
                    reader.Close();
                }
                finally
                {
                    DatabaseHelper.Connection.Close();
                }
            }
            filterComboBox.SelectedIndex = 0;
            foreach (ReportOption option in FilterOptions)
            {
                filterComboBox.Items.Add(option);
                if (option.ID == InitialFilter)
                    filterComboBox.SelectedItem = option;
            }
        }

        protected int SelectedFilter
        {
            get
            {
                ReportOption option = filterComboBox.SelectedItem as ReportOption;
                return option == null ? 0 : option.ID;
            }
        }

        /// <summary>
        /// Builds the report for the chosen range and filter into the browser.
        /// </summary>
        internal void GenerateReport()
        {
            EnsureFilterLoaded();
            headers = new List<string>();
            foreach (ReportColumn column in Columns)
                headers.Add(column.Title);
            rows = new List<string[]>();
            totals = new double[Columns.Count];
            string title = ReportTitle;
            if (SelectedFilter != 0)
                title += " - " + filterComboBox.Text;
            title += " از تاریخ " + DateFormatter.FormatDate(DateFormatter.ToPersianDate(StartDate))
                + " تا تاریخ " + DateFormatter.FormatDate(DateFormatter.ToPersianDate(EndDate));
            Utils.OpenConnection();
            try
            {
                ReadRows();
            }
            finally
            {
                DatabaseHelper.Connection.Close();
            }
            bool isA4 = paperSizeComboBox.SelectedIndex != 1;
            if (rows.Count == 0)
                ReportHtml = ReceiptFormatter.BuildTableReportWithHeaders(title, headers, rows, null, isA4, new string[] { NoRowsText });
            else
                ReportHtml = BuildHtml(title, isA4);
            reportBrowser.DocumentText = ReportHtml;
        }

        protected virtual string BuildHtml(string title, bool isA4)
        {
            if (chartData != null)
                return ChartReport.ChartReportBuilder.BuildTableReport(title, headers, rows, BuildTotalsRow(), isA4, chartData, ValdaLor.Classes.Chart.ChartModel.Pie, 1);
            return ReceiptFormatter.BuildTableReportWithHeaders(title, headers, rows, BuildTotalsRow(), isA4, null);
        }

        /// <summary>
        /// The label spans the columns before the first total; later columns without a total get
        /// a blank cell so that the totals stay under their columns.
        /// </summary>
        protected string[] BuildTotalsRow()
        {
            int first = Columns.FindIndex(c => c.Kind == ColumnKind.Amount || c.Kind == ColumnKind.Quantity);
            if (first < 1)
                return null;
            string[] sum = new string[Columns.Count - first + 1];
            sum[0] = "جمع";
            for (int i = first; i < Columns.Count; i++)
            {
                if (Columns[i].Kind == ColumnKind.Amount)
                    sum[i - first + 1] = FormatAmount(totals[i]);
                else if (Columns[i].Kind == ColumnKind.Quantity)
                    sum[i - first + 1] = FormatQuantity(totals[i]);
                else
                    sum[i - first + 1] = " ";
            }
            return sum;
        }

        /// <summary>
        /// Runs the report's query with the dates and the filter and adds one row per record.
        /// </summary>
        protected virtual void ReadRows()
        {
            ReadQuery(Query, SelectedFilter);
        }

        protected OleDbDataReader ExecuteReport(string query, int filter)
        {
            OleDbCommand command = DateField == "" ? new OleDbCommand(query, DatabaseHelper.Connection) : Utils.GetDateCmd(query, DateField, StartDate, EndDate);
            command.CommandText = command.CommandText.Replace("{where}", filter != 0 ? " AND " + FilterField + " = ?" : "");
            if (filter != 0)
                command.Parameters.AddWithValue("@filter", filter);
            return command.ExecuteReader();
        }

        protected void ReadQuery(string query, int filter)
        {
            OleDbDataReader reader = ExecuteReport(query, filter);
            while (reader.Read())
                AddRow(reader);
            reader.Close();
        }

        protected void AddRow(OleDbDataReader reader)
        {
            string[] row = new string[Columns.Count];
            for (int i = 0; i < Columns.Count; i++)
            {
                ReportColumn column = Columns[i];
                if (column.Kind == ColumnKind.Row)
                {
                    row[i] = (rows.Count + 1).ToString();
                    continue;
                }
                if (column.Field == "" && column.Kind != ColumnKind.DocLabel)
                {
                    // Filled by the report itself, as a running balance.
                    row[i] = "";
                    continue;
                }
                if (column.Kind == ColumnKind.Amount || column.Kind == ColumnKind.Quantity)
                {
                    double value = ReadDouble(reader, column.Field);
                    totals[i] += value;
                    row[i] = column.Kind == ColumnKind.Amount ? Utils.ToNumberString(value, true) : FormatQuantity(value);
                    continue;
                }
                if (column.Kind == ColumnKind.DocLabel)
                {
                    // The kind of the voucher's document and its number, as DocPrintForm labels it.
                    row[i] = Accounting.Data.LedgerRepository.BuildLabel(int.Parse("0" + reader["Ref"].ToString()), int.Parse("0" + reader["RefCode"].ToString()));
                    continue;
                }
                if (column.Kind == ColumnKind.Price)
                {
                    row[i] = Utils.ToNumberString(ReadDouble(reader, column.Field), true);
                    continue;
                }
                row[i] = FormatValue(column.Kind, ReadText(reader, column.Field));
            }
            rows.Add(row);
        }

        /// <summary>
        /// A field written "a+b" is the text of both fields, as a person's name and family.
        /// </summary>
        protected static string ReadText(OleDbDataReader reader, string field)
        {
            string text = "";
            foreach (string part in field.Split('+'))
                text = (text + " " + reader[part].ToString()).Trim();
            return text;
        }

        /// <summary>
        /// An amount as the program prints money; a negative one (a balance) keeps its sign,
        /// which ToNumberString leaves out.
        /// </summary>
        protected static string FormatAmount(double value)
        {
            return (value < 0 ? "-" : "") + Utils.ToNumberString(value, true);
        }

        /// <summary>
        /// A count or quantity as it is, with its fraction (the settings' value rounding is for
        /// prices).
        /// </summary>
        protected static string FormatQuantity(double value)
        {
            return DateFormatter.ToLocalDigits(value.ToString("#,##0.##"));
        }

        protected static double ReadDouble(OleDbDataReader reader, string field)
        {
            double value;
            double.TryParse(reader[field].ToString(), out value);
            return value;
        }

        protected static string FormatValue(ColumnKind kind, string text)
        {
            DateTime date;
            if (kind == ColumnKind.Date && DateTime.TryParse(text, out date))
                return DateFormatter.ToPersianDate(date);
            if (kind == ColumnKind.Way)
                return WayName(text);
            return text;
        }

        /// <summary>
        /// The payment ways of the financial documents (their de column).
        /// </summary>
        protected static string WayName(string way)
        {
            switch (way)
            {
                case "1": return "نقدی";
                case "2": return "کارتخوان";
                case "3": return "چک";
                case "4": return "حواله";
                default: return way;
            }
        }

        protected void AddRow(params string[] cells)
        {
            rows.Add(cells);
        }

        protected const string PersonQuery = "SELECT cusID, cusName, cusFamily FROM cusPerslist ORDER BY cusName, cusFamily";

        /// <summary>
        /// The product as the filter, on the given field; productId is the caller's product chosen
        /// first (0: all).
        /// </summary>
        protected void SetProductFilter(string field, int productId)
        {
            FilterTitle = "کالا";
            FilterField = field;
            FilterQuery = "SELECT ID, Name FROM Product ORDER BY Name";
            InitialFilter = productId;
        }

        /// <summary>
        /// Adds the rows with the running balance (plus less minus) in the last column; the balance
        /// starts again at each value of groupField.
        /// </summary>
        protected void ReadWithBalance(string groupField, string plusField, string minusField, bool quantity)
        {
            OleDbDataReader reader = ExecuteReport(Query, SelectedFilter);
            string group = null;
            double balance = 0;
            while (reader.Read())
            {
                if (reader[groupField].ToString() != group)
                {
                    group = reader[groupField].ToString();
                    balance = 0;
                }
                balance += ReadDouble(reader, plusField) - ReadDouble(reader, minusField);
                AddRow(reader);
                rows[rows.Count - 1][Columns.Count - 1] = quantity ? FormatQuantity(balance) : FormatAmount(balance);
            }
            reader.Close();
        }

        /// <summary>
        /// The report of one table of financial documents (docRec, docPay, Income, Cost, ...), with
        /// the type table of its kind as the filter where it has one, else the person.
        /// </summary>
        protected void SetFinanceReport(string title, string table, string typeTable)
        {
            ReportTitle = title;
            DateField = "F.docDat";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("شماره", "docNum", ColumnKind.Text);
            AddColumn("تاریخ", "docDat", ColumnKind.Date);
            AddColumn("شخص", "PName+PFamily", ColumnKind.Text);
            if (typeTable != "")
                AddColumn("نوع", "TypeName", ColumnKind.Text);
            AddColumn("نحوه پرداخت", "de", ColumnKind.Way);
            AddColumn("مبلغ", "docPri", ColumnKind.Amount);
            AddColumn("توضیحات", "docExp", ColumnKind.Text);
            if (typeTable != "")
            {
                Query = "SELECT F.docNum, F.docDat, P.cusName AS PName, P.cusFamily AS PFamily, T.Name AS TypeName, F.de, F.docPri, F.docExp FROM (" + table
                    + " AS F LEFT JOIN cusPerslist AS P ON F.cusID = P.cusID) LEFT JOIN " + typeTable + " AS T ON F.TypeID = T.ID WHERE :filter{where} ORDER BY F.docDat, F.docNum";
                FilterTitle = "نوع";
                FilterField = "F.TypeID";
                FilterQuery = "SELECT ID, Name FROM " + typeTable + " ORDER BY Name";
            }
            else
            {
                Query = "SELECT F.docNum, F.docDat, P.cusName AS PName, P.cusFamily AS PFamily, F.de, F.docPri, F.docExp FROM " + table
                    + " AS F LEFT JOIN cusPerslist AS P ON F.cusID = P.cusID WHERE :filter{where} ORDER BY F.docDat, F.docNum";
                FilterTitle = "شخص";
                FilterField = "F.cusID";
                FilterQuery = PersonQuery;
            }
        }

        /// <summary>
        /// A list of one of the small tables with a date, a person, a title and a price (Transit,
        /// Dealing).
        /// </summary>
        protected void SetPersonTitleReport(string title, string table)
        {
            ReportTitle = title;
            DateField = "T.[Date]";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("شماره", "ID", ColumnKind.Text);
            AddColumn("تاریخ", "Date", ColumnKind.Date);
            AddColumn("شخص", "PName+PFamily", ColumnKind.Text);
            AddColumn("عنوان", "Title", ColumnKind.Text);
            AddColumn("مبلغ", "Price", ColumnKind.Amount);
            AddColumn("توضیحات", "Description", ColumnKind.Text);
            Query = "SELECT T.ID, T.[Date], P.cusName AS PName, P.cusFamily AS PFamily, T.Title, T.Price, T.Description FROM " + table
                + " AS T LEFT JOIN cusPerslist AS P ON T.PersonID = P.cusID WHERE :filter{where} ORDER BY T.[Date], T.ID";
            FilterTitle = "شخص";
            FilterField = "T.PersonID";
            FilterQuery = PersonQuery;
        }

        /// <summary>
        /// The cheques of one kind of record (Check.GetFinanceType's code) by their due date.
        /// CheckReport's own list filters are hidden strings, so the rows are read here.
        /// </summary>
        protected void SetCheckReport(string title, string financeType)
        {
            ReportTitle = title;
            DateField = "C.CheckDate";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("شماره چک", "CheckNumber", ColumnKind.Text);
            AddColumn("تاریخ سررسید", "CheckDate", ColumnKind.Date);
            AddColumn("شخص", "PersonName", ColumnKind.Text);
            AddColumn("بانک", "BankName", ColumnKind.Text);
            AddColumn("در وجه", "CheckTo", ColumnKind.Text);
            AddColumn("وضعیت", "CheckStatus", ColumnKind.Text);
            AddColumn("مبلغ", "CheckPrice", ColumnKind.Amount);
            Query = "SELECT C.CheckNumber, C.CheckDate, C.PersonName, C.BankName, C.CheckTo, C.CheckStatus, C.CheckPrice FROM [Check] AS C WHERE C.FinanceType = "
                + financeType + " AND :filter{where} ORDER BY C.CheckDate, C.CheckID";
            FilterTitle = "شخص";
            FilterField = "C.PersonID";
            FilterQuery = PersonQuery;
        }

        /// <summary>
        /// One row and one chart point per day from a query of dated amounts (its first column the
        /// date, the second the amount).
        /// </summary>
        protected void ReadDailyChart(string query, int filter)
        {
            chartData = new List<ValdaLor.Classes.ChartData>();
            OleDbDataReader reader = ExecuteReport(query, filter);
            while (reader.Read())
            {
                DateTime day = DateTime.Parse(reader[0].ToString()).Date;
                if (chartData.Count == 0 || chartData[chartData.Count - 1].date != day)
                    chartData.Add(new ValdaLor.Classes.ChartData { date = day });
                chartData[chartData.Count - 1].amount += ReadDouble(reader, reader.GetName(1));
            }
            reader.Close();
            foreach (ValdaLor.Classes.ChartData point in chartData)
            {
                totals[2] += point.amount;
                AddRow((rows.Count + 1).ToString(), DateFormatter.ToPersianDate(point.date), Utils.ToNumberString(point.amount, true));
            }
        }

        /// <summary>
        /// The accounting vouchers (Doc) and their rows (Docs) as the financial documents write
        /// them; stock documents have no rows there.
        /// </summary>
        protected const string VoucherTables = "Doc AS D INNER JOIN Docs AS S ON S.Jid = D.Id";
        // The accounts as FinanceAddForm.EnsureAccount writes them beside the vouchers: Docs rows
        // with a code, not shown as lines; one name per code. The filter shows the code and name.
        protected const string Accounts = "(SELECT Code, MIN(Title) AS Name FROM Docs WHERE Display = False AND Code IS NOT NULL GROUP BY Code) AS A";
        protected const string AccountTables = "(" + VoucherTables + ") INNER JOIN " + Accounts + " ON A.Code = S.Code";
        protected const string AccountQuery = "SELECT Code, Code, Name FROM " + Accounts + " ORDER BY Code";

        /// <summary>
        /// The storehouse rows (Doc, ProductDoc, OutgType, Product) joined as the stock is counted.
        /// </summary>
        protected const string StockTables = "((Doc AS D INNER JOIN ProductDoc AS PD ON PD.DocID = D.Id) INNER JOIN OutgType AS O ON D.OutgTypeID = O.ID) INNER JOIN Product AS G ON PD.ProductProductUnitID = G.ID";

        private void PeriodComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 leaves the dates as the user chose them.
            if (periodComboBox.SelectedIndex > 0)
            {
                DateTime? from = DateTime.Today;
                DateTime? to = DateTime.Today;
                Utils.SetDates(periodComboBox.SelectedIndex, ref from, ref to);
                startDatePicker.Value = from.Value;
                endDatePicker.Value = to.Value;
            }
        }

        private void ShowButton_Click(object sender, EventArgs e)
        {
            GenerateReport();
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            reportBrowser.ShowPrintDialog();
        }

        private void PreviewButton_Click(object sender, EventArgs e)
        {
            reportBrowser.ShowPrintPreviewDialog();
        }

        private void PageSetupButton_Click(object sender, EventArgs e)
        {
            reportBrowser.ShowPageSetupDialog();
        }

        private void ExcelButton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(ReportHtml) || rows.Count == 0)
            {
                MessageBoxFa.Show("ابتدا گزارش مورد نظر را تهیه کنید", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                Utils.ExportExcel(saveFileDialog.FileName, headers, rows);
        }
    }
}
