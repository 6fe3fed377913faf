/*
 * Shows one accounting document as an HTML page in a browser control and lets the user print it or
 * export it. The constructor stores the document id, document type and print type and picks the
 * paper-size entry. The Load handler attaches the event handlers and calls LoadDocument.
 * LoadDocument runs the SQL from BuildQuery, turns each record into a pair of opposite debit and
 * credit rows, sums the amounts and passes everything to ReceiptBuilder. The headers and
 * exportRows lists are rebuilt on every load and read later by the Excel export, so exports always
 * reflect the most recent load.
 */
namespace LorreRix.Report
{
    using Accounting.Data;
    using Common;
    using LorreRix.Properties;
    using ValdaLor.Code;
    using ValdaLor.Controls;
    using ValdaLor.Forms;
    using Formatters;
    using PrintTemplates;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.OleDb;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for DocPrintForm.
    /// </summary>
    public class DocPrintForm : LocalForm
    {
        /// <summary>
        /// Holds the six column titles; LoadDocument replaces it on every run. ExcelButton_Click
        /// checks its count, so an empty list counts as nothing to export.
        /// </summary>
        private List<string> headers;
        /// <summary>
        /// Holds two entries per query record, in reading order; this list is handed to
        /// ReceiptBuilder for the printed table.
        /// </summary>
        private List<string[]> rows;
        /// <summary>
        /// Gets the very same array instances as rows, so both lists always hold the same content
        /// and order; only the Excel export reads this one.
        /// </summary>
        private List<string[]> exportRows;
        /// <summary>
        /// Is appended to every query as the FactorId filter, so it selects which document is
        /// shown.
        /// </summary>
        private int docId;
        private PrintTypes printType;
        /// <summary>
        /// Decides which SELECT BuildQuery returns.
        /// </summary>
        private DocTypes docType;
        private IContainer components;
        private ToolStripButton pageSetupButton;
        private ToolStripButton previewButton;
        private ToolStripButton printButton;
        private ToolStrip toolStrip;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripComboBox paperSizeComboBox;
        private SaveFileDialog saveFileDialog;
        private WebBrowser browser;
        private ToolStripButton pdfButton;
        private ToolStripButton excelButton;

        /// <summary>
        /// Sets up the form for one document. Because the paper-size handler is only attached in
        /// the Load event, setting SelectedIndex here does not trigger an early LoadDocument.
        /// </summary>
        public DocPrintForm(int id, DocTypes dt, PrintTypes pt)
        {
            this.InitializeComponent();
            ValdaLor.Classes.ControlTools.SetFormFont(this);
            this.docId = id;
            this.docType = dt;
            this.printType = pt;
            // A4 selects combo index 0 and A5 selects index 1, matching the order of the items
            // added in InitializeComponent. Thermal and any other type leave the combo box with no
            // selection (index -1), which LoadDocument treats the same way as A4.
            switch (this.printType)
            {
                case PrintTypes.A4:
                    this.paperSizeComboBox.SelectedIndex = 0;
                    return;

                case PrintTypes.A5:
                    this.paperSizeComboBox.SelectedIndex = 1;
                    break;
                case PrintTypes.Thermal:
                    // Thermal output gets a narrower 550x500 window and no paper-size choice; only
                    // the PDF button's caption changes, while its click handler stays the same.
                    base.Size = new System.Drawing.Size(550, 500);
                    this.paperSizeComboBox.Visible = false;
                    this.pdfButton.Text = "استعلام راهبری";
                    break;

                default:
                    break;
            }
        }

        private void DocPrintForm_Load(object a, EventArgs c)
        {
            // The handlers are attached only after the constructor has already set SelectedIndex,
            // so the document is loaded exactly once here. Later combo changes reload it.
            this.paperSizeComboBox.SelectedIndexChanged += new EventHandler (this.PaperSizeComboBox_SelectedIndexChanged);
            this.browser.PreviewKeyDown += new PreviewKeyDownEventHandler (this.Browser_PreviewKeyDown);
            this.LoadDocument();
        }

        /// <summary>
        /// Keyboard shortcuts that work while the browser has focus: Escape closes the form, Ctrl+P
        /// opens the print dialog, Ctrl+Q opens the print preview, and Ctrl+T takes the same path
        /// as the PDF button, passing the key event args along as its EventArgs.
        /// </summary>
        private void Browser_PreviewKeyDown(object a, PreviewKeyDownEventArgs c)
        {
            if (c.KeyCode == Keys.Escape)
            {
                base.Close();
            }
            else if (c.Control && (c.KeyCode == Keys.P))
            {
                this.browser.ShowPrintDialog();
            }
            else if (c.Control && (c.KeyCode == Keys.Q))
            {
                this.browser.ShowPrintPreviewDialog();
            }
            else if (c.Control && (c.KeyCode == Keys.T))
            {
                this.PdfButton_Click(a, c);
            }
        }

        /// <summary>
        /// Runs the query again and rebuilds all three lists and the page.
        /// </summary>
        private void RefreshButton_Click(object a, EventArgs c) => 
            this.LoadDocument();

        private void PrintButton_Click(object a, EventArgs c)
        {
            this.browser.ShowPrintDialog();
        }

        private void PreviewButton_Click(object a, EventArgs c)
        {
            this.browser.ShowPrintPreviewDialog();
        }

        private void PageSetupButton_Click(object a, EventArgs c)
        {
            this.browser.ShowPageSetupDialog();
        }

        /// <summary>
        /// Rebuilds the page because the layout flag passed to ReceiptBuilder depends on the
        /// selected paper size.
        /// </summary>
        private void PaperSizeComboBox_SelectedIndexChanged(object a, EventArgs c) => 
            this.LoadDocument();

        /// <summary>
        /// Reads every record of the document and builds the page. Each record produces two rows
        /// with the amount in opposite columns, so the debit and credit columns always balance. The
        /// connection is opened through Utils and closed through DatabaseHelper once the reader has
        /// finished.
        /// </summary>
        private void LoadDocument()
        {
            // True for every selection except A5 (index 1), including index -1 when no paper size
            // is selected, as in the Thermal case.
            bool flag = this.paperSizeComboBox.SelectedIndex != 1;
            this.headers = new List<string>();
            this.rows = new List<string[]>();
            this.exportRows = new List<string[]>();
            string content = "";
            // The totals row has three cells: a label and two amount cells. All three are
            // overwritten after the loop.
            string[] strArray = new string[] { "جمع توضیحات", "", "" };
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand(this.BuildQuery(), DatabaseHelper.Connection).ExecuteReader();
            // Adds up each record's Amount once, not once per generated row.
            double num = 0.0;
            this.headers.Add("تاریخ");
            this.headers.Add("حساب");
            this.headers.Add("بابت");
            this.headers.Add("شرح");
            this.headers.Add("بدهکار(" + CurrencyLabel.Currency + ")");
            this.headers.Add("بستانکار(" + CurrencyLabel.Currency + ")");
            string description = "";
            while (reader.Read())
            {
                // A per-account flag looked up by Ref. It decides which column gets the amount in
                // each of the two rows the record produces.
                bool swapColumns = LedgerRepository.GetFlag(int.Parse(reader["Ref"].ToString()));
                // Builds an HTML fragment from the document description and the account comment,
                // separated by a line break when both are present. The variable is not cleared
                // between records, and only the value left after the last record reaches
                // ReceiptBuilder.
                if (reader["Description"].ToString() != "")
                {
                    description = "<b>شرح سند</b>  " + reader["Description"].ToString();
                }
                if (reader["Comment"].ToString() != "")
                {
                    if (description != "")
                    {
                        description = description + "<br />";
                    }
                    description = description + "<b>شرح حساب</b>  " + reader["Comment"].ToString();
                }
                // The first row uses SubTitle and Comment. For example, with Amount 1000 and the
                // flag false it shows debit 1000 and credit 0; with the flag true it shows debit 0
                // and credit 1000.
                string[] strArray2 = new string[6];
                strArray2[0] = DateFormatter.ToShortDate(DateTime.Parse(reader["Date"].ToString()));
                strArray2[1] = LedgerRepository.BuildLabel(int.Parse(reader["Ref"].ToString()), int.Parse(reader["RefCode"].ToString()));
                strArray2[2] = reader["SubTitle"].ToString();
                strArray2[3] = reader["Comment"].ToString();
                if (swapColumns)
                {
                    strArray2[4] = Utils.ToNumberString(0.0, true);
                    strArray2[5] = Utils.ToNumberString(double.Parse(reader["Amount"].ToString()), true);
                }
                else
                {
                    strArray2[4] = Utils.ToNumberString(double.Parse(reader["Amount"].ToString()), true);
                    strArray2[5] = Utils.ToNumberString(0.0, true);
                }
                // One array instance is added to both rows and exportRows, so changing it would
                // affect the printed page and the Excel export alike.
                string[] item = new string[] { strArray2[0], strArray2[1], strArray2[2], strArray2[3], strArray2[4], strArray2[5] };
                this.rows.Add(item);
                this.exportRows.Add(item);
                // The second row uses Title and JDescription and puts the amount in the opposite
                // column from the first row. Continuing the example, with the flag false it shows
                // debit 0 and credit 1000.
                strArray2 = new string[6];
                strArray2[0] = DateFormatter.ToShortDate(DateTime.Parse(reader["Date"].ToString()));
                strArray2[1] = LedgerRepository.BuildLabel(int.Parse(reader["Ref"].ToString()), int.Parse(reader["RefCode"].ToString()));
                strArray2[2] = reader["Title"].ToString();
                strArray2[3] = reader["JDescription"].ToString();
                if (swapColumns)
                {
                    strArray2[4] = Utils.ToNumberString(double.Parse(reader["Amount"].ToString()), true);
                    strArray2[5] = Utils.ToNumberString(0.0, true);
                }
                else
                {
                    strArray2[4] = Utils.ToNumberString(0.0, true);
                    strArray2[5] = Utils.ToNumberString(double.Parse(reader["Amount"].ToString()), true);
                }
                item = new string[] { strArray2[0], strArray2[1], strArray2[2], strArray2[3], strArray2[4], strArray2[5] };
                this.rows.Add(item);
                this.exportRows.Add(item);
                // Records of 1000 and 250 give 1250. That is also the total of each column,
                // because every record added the amount once to debit and once to credit.
                num += double.Parse(reader["Amount"].ToString());
            }
            // The reader is closed before the shared connection, after all rows have been read.
            reader.Close();
            DatabaseHelper.Connection.Close();
            // The first cell holds the net total in words followed by the currency label. The two
            // amount cells both get the same formatted total, since the debit and credit columns
            // are equal.
            strArray[0] = "خالص " + DateFormatter.ToWords(num) + " " + CurrencyLabel.Currency;
            strArray[1] = strArray[2] = Utils.ToNumberString(num, true);
            this.browser.Refresh();
            // Renders the page from the headers, rows, totals, layout flag and description
            // collected above. Assigning DocumentText replaces whatever was shown before.
            this.browser.DocumentText = ReceiptBuilder.BuildReceipt(content, this.headers, this.rows, strArray, flag, description);
        }

        /// <summary>
        /// Returns the SELECT for the current document type, filtered by docId. Apart from Dealing,
        /// every case returns the column aliases LoadDocument reads: Date, Ref, RefCode, SubTitle,
        /// Title, Comment, JDescription, Description and Amount. The cases differ in the GroupId
        /// filter and in whether Amount comes from Debit or Credit. A type without a case returns
        /// an empty string.
        /// </summary>
        private string BuildQuery()
        {
            string str = "";
            switch (this.docType)
            {
                case DocTypes.BuyFactor:
                    str = "SELECT D.Date as Date, D.Ref as Ref, D.RefCode as RefCode, DS2.Title as SubTitle, DSJ.Title As Title, DS.Title as Comment, JD.Description as JDescription, DS.Description as Description, DS.Credit as Amount FROM (((DocS AS DS INNER JOIN DocS AS DSJ ON DS.Jid = DSJ.Id) INNER JOIN Docs AS DS2 ON DS.NameId = DS2.Code) INNER JOIN Doc AS D ON DS.FactorId = D.Id) INNER JOIN Docs AS JD ON JD.Id = D.Jid WHERE DS2.GroupId = 13 AND DS.Display = True AND JD.FactorId = " + this.docId.ToString();
                    break;

                case DocTypes.SellFactor:
                    str = "SELECT D.Date as Date, D.Ref as Ref, D.RefCode as RefCode, DS2.Title as SubTitle, DSJ.Title As Title, DS.Title as Comment, JD.Description as JDescription, DS.Description as Description, DS.Debit as Amount FROM (((DocS AS DS INNER JOIN DocS AS DSJ ON DS.Jid = DSJ.Id) INNER JOIN Docs AS DS2 ON DS.NameId = DS2.Code) INNER JOIN Doc AS D ON DS.FactorId = D.Id) INNER JOIN Docs AS JD ON JD.Id = D.Jid WHERE DS2.GroupId = 12 AND DS.Display = True AND JD.FactorId = " + this.docId.ToString();
                    break;

                case DocTypes.BackFactor:
                    str = "SELECT D.Date as Date, D.Ref as Ref, D.RefCode as RefCode, DS2.Title as SubTitle, DSJ.Title As Title, DS.Title as Comment, JD.Description as JDescription, DS.Description as Description, DS.Debit as Amount FROM (((DocS AS DS INNER JOIN DocS AS DSJ ON DS.Jid = DSJ.Id) INNER JOIN Docs AS DS2 ON DS.NameId = DS2.Code) INNER JOIN Doc AS D ON DS.FactorId = D.Id) INNER JOIN Docs AS JD ON JD.Id = D.Jid WHERE DS2.GroupId = 13 AND DS.Display = True AND JD.FactorId = " + this.docId.ToString();
                    break;

                case DocTypes.Received:
                    str = "SELECT D.Date as Date, D.Ref as Ref, D.RefCode as RefCode, DS2.Title as SubTitle, DSJ.Title As Title, DS.Title as Comment, JD.Description as JDescription, DS.Description as Description, DS.Debit as Amount FROM (((DocS AS DS INNER JOIN DocS AS DSJ ON DS.Jid = DSJ.Id) INNER JOIN Docs AS DS2 ON DS.NameId = DS2.Code) INNER JOIN Doc AS D ON DS.FactorId = D.Id) INNER JOIN Docs AS JD ON JD.Id = D.Jid WHERE DS2.GroupId = 2 AND DS.Display = True AND JD.FactorId = " + this.docId.ToString();
                    break;

                case DocTypes.Pay:
                    str = "SELECT D.Date as Date, D.Ref as Ref, D.RefCode as RefCode, DS2.Title as SubTitle, DSJ.Title As Title, DS.Title as Comment, JD.Description as JDescription, DS.Description as Description, DS.Credit as Amount FROM (((DocS AS DS INNER JOIN DocS AS DSJ ON DS.Jid = DSJ.Id) INNER JOIN Docs AS DS2 ON DS.NameId = DS2.Code) INNER JOIN Doc AS D ON DS.FactorId = D.Id) INNER JOIN Docs AS JD ON JD.Id = D.Jid WHERE DS2.GroupId = 3 AND DS.Display = True AND JD.FactorId = " + this.docId.ToString();
                    break;

                case DocTypes.Cost:
                    str = "SELECT D.Date as Date, D.Ref as Ref, D.RefCode as RefCode, DS2.Title as SubTitle, DSJ.Title As Title, DS.Title as Comment, JD.Description as JDescription, DS.Description as Description, DS.Debit as Amount FROM (((DocS AS DS INNER JOIN DocS AS DSJ ON DS.Jid = DSJ.Id) INNER JOIN Docs AS DS2 ON DS.NameId = DS2.Code) INNER JOIN Doc AS D ON DS.FactorId = D.Id) INNER JOIN Docs AS JD ON JD.Id = D.Jid WHERE DS2.GroupId = 4 AND DS.Display = True AND JD.FactorId = " + this.docId.ToString();
                    break;

                case DocTypes.Creditor:
                    // Here the GroupId is not a fixed number but comes from
                    // DisplayData.CompanyType. Debtor, Salary and the second half of LoanDetail
                    // filter the same way.
                    str = "SELECT D.Date as Date, D.Ref as Ref, D.RefCode as RefCode, DS2.Title as SubTitle, DSJ.Title As Title, DS.Title as Comment, JD.Description as JDescription, DS.Description as Description, DS.Credit as Amount FROM (((DocS AS DS INNER JOIN DocS AS DSJ ON DS.Jid = DSJ.Id) INNER JOIN Docs AS DS2 ON DS.NameId = DS2.Code) INNER JOIN Doc AS D ON DS.FactorId = D.Id) INNER JOIN Docs AS JD ON JD.Id = D.Jid WHERE DS2.GroupId = " + ValdaLor.Code.Utils.DisplayData.CompanyType + " AND DS.Display = True AND JD.FactorId = " + this.docId.ToString();
                    break;

                case DocTypes.Debtor:
                    str = "SELECT D.Date as Date, D.Ref as Ref, D.RefCode as RefCode, DS2.Title as SubTitle, DSJ.Title As Title, DS.Title as Comment, JD.Description as JDescription, DS.Description as Description, DS.Debit as Amount FROM (((DocS AS DS INNER JOIN DocS AS DSJ ON DS.Jid = DSJ.Id) INNER JOIN Docs AS DS2 ON DS.NameId = DS2.Code) INNER JOIN Doc AS D ON DS.FactorId = D.Id) INNER JOIN Docs AS JD ON JD.Id = D.Jid WHERE DS2.GroupId = " + ValdaLor.Code.Utils.DisplayData.CompanyType + " AND DS.Display = True AND JD.FactorId = " + this.docId.ToString();
                    break;

                case DocTypes.Income:
                    str = "SELECT D.Date as Date, D.Ref as Ref, D.RefCode as RefCode, DS2.Title as SubTitle, DSJ.Title As Title, DS.Title as Comment, JD.Description as JDescription, DS.Description as Description, DS.Credit as Amount FROM (((DocS AS DS INNER JOIN DocS AS DSJ ON DS.Jid = DSJ.Id) INNER JOIN Docs AS DS2 ON DS.NameId = DS2.Code) INNER JOIN Doc AS D ON DS.FactorId = D.Id) INNER JOIN Docs AS JD ON JD.Id = D.Jid WHERE DS2.GroupId = 15 AND DS.Display = True AND JD.FactorId = " + this.docId.ToString();
                    break;

                case DocTypes.Loan:
                    str = "SELECT D.Date as Date, D.Ref as Ref, D.RefCode as RefCode, DS2.Title as SubTitle, DSJ.Title As Title, DS.Title as Comment, JD.Description as JDescription, DS.Description as Description, DS.Debit as Amount FROM (((DocS AS DS INNER JOIN DocS AS DSJ ON DS.Jid = DSJ.Id) INNER JOIN Docs AS DS2 ON DS.NameId = DS2.Code) INNER JOIN Doc AS D ON DS.FactorId = D.Id) INNER JOIN Docs AS JD ON JD.Id = D.Jid WHERE DS2.GroupId = 16 AND DS.Display = True AND JD.FactorId = " + this.docId.ToString();
                    break;

                case DocTypes.LoanDetail:
                    // LoanDetail combines debit lines from group 16 with credit lines from the
                    // CompanyType group. UNION drops rows that are identical across both parts.
                    str = "SELECT D.Date as Date, D.Ref as Ref, D.RefCode as RefCode, DS2.Title as SubTitle, DSJ.Title As Title, DS.Title as Comment, JD.Description as JDescription, DS.Description as Description, DS.Debit as Amount FROM (((DocS AS DS INNER JOIN DocS AS DSJ ON DS.Jid = DSJ.Id) INNER JOIN Docs AS DS2 ON DS.NameId = DS2.Code) INNER JOIN Doc AS D ON DS.FactorId = D.Id) INNER JOIN Docs AS JD ON JD.Id = D.Jid WHERE DS2.GroupId = 16 AND DS.Display = True AND JD.FactorId = " + this.docId.ToString();
                    str = str + " UNION SELECT D.Date as Date, D.Ref as Ref, D.RefCode as RefCode, DS2.Title as SubTitle, DSJ.Title As Title, DS.Title as Comment, JD.Description as JDescription, DS.Description as Description, DS.Credit as Amount FROM (((DocS AS DS INNER JOIN DocS AS DSJ ON DS.Jid = DSJ.Id) INNER JOIN Docs AS DS2 ON DS.NameId = DS2.Code) INNER JOIN Doc AS D ON DS.FactorId = D.Id) INNER JOIN Docs AS JD ON JD.Id = D.Jid WHERE DS2.GroupId = " + ValdaLor.Code.Utils.DisplayData.CompanyType + " AND DS.Display = True AND JD.FactorId = " + this.docId.ToString();
                    break;

                case DocTypes.Transfer:
                    // Transfer has no GroupId filter. SubTitle and Title both come from DS.Title,
                    // JDescription comes from DS.Description, and Description is a constant empty
                    // value.
                    str = "SELECT D.Date as Date, D.Ref as Ref, D.RefCode as RefCode, DS.Title as SubTitle, DS.Title As Title, DS.Comment as Comment, DS.Description as JDescription, '' as Description, DS.Credit as Amount FROM (((DocS AS DS INNER JOIN DocS AS DSJ ON DS.Jid = DSJ.Id) INNER JOIN Docs AS DS2 ON DS.NameId = DS2.Code) INNER JOIN Doc AS D ON DS.FactorId = D.Id) INNER JOIN Docs AS JD ON JD.Id = D.Jid WHERE DS.Display = True AND JD.FactorId = " + this.docId.ToString();
                    break;

                case DocTypes.Dealing:
                    // Dealing selects every column of a different join, built on Indexing, Stuffs
                    // and Plan, instead of the aliased column list used by the other cases.
                    str = "SELECT * FROM ((((Indexing AS I INNER JOIN Stuffs AS S ON I.StuffId = S.Id) INNER JOIN Docs AS D ON I.NameName = D.Title) INNER JOIN Doc AS DC ON I.FactorId = DC.Id) INNER JOIN Docs AS DG ON D.GroupId = DG.Code) INNER JOIN Plan AS P ON I.PlanCode = P.DayCode AND I.UnitCode = P.Code WHERE DC.Remove = False AND FactorId = " + this.docId.ToString();
                    break;

                case DocTypes.BuyCheck:
                    str = "SELECT D.Date as Date, D.Ref as Ref, D.RefCode as RefCode, DS2.Title as SubTitle, DSJ.Title As Title, DS.Title as Comment, JD.Description as JDescription, DS.Description as Description, DS.Credit as Amount FROM (((DocS AS DS INNER JOIN DocS AS DSJ ON DS.Jid = DSJ.Id) INNER JOIN Docs AS DS2 ON DS.NameId = DS2.Code) INNER JOIN Doc AS D ON DS.FactorId = D.Id) INNER JOIN Docs AS JD ON JD.Id = D.Jid WHERE DS2.GroupId = 13 AND DS.Display = True AND JD.FactorId = " + this.docId.ToString();
                    break;

                case DocTypes.SellCheck:
                    str = "SELECT D.Date as Date, D.Ref as Ref, D.RefCode as RefCode, DS2.Title as SubTitle, DSJ.Title As Title, DS.Title as Comment, JD.Description as JDescription, DS.Description as Description, DS.Debit as Amount FROM (((DocS AS DS INNER JOIN DocS AS DSJ ON DS.Jid = DSJ.Id) INNER JOIN Docs AS DS2 ON DS.NameId = DS2.Code) INNER JOIN Doc AS D ON DS.FactorId = D.Id) INNER JOIN Docs AS JD ON JD.Id = D.Jid WHERE DS2.GroupId = 12 AND DS.Display = True AND JD.FactorId = " + this.docId.ToString();
                    break;

                case DocTypes.Fund:
                    str = "SELECT D.Date as Date, D.Ref as Ref, D.RefCode as RefCode, DS2.Title as SubTitle, DSJ.Title As Title, DS.Title as Comment, JD.Description as JDescription, DS.Description as Description, DS.Credit as Amount FROM (((DocS AS DS INNER JOIN DocS AS DSJ ON DS.Jid = DSJ.Id) INNER JOIN Docs AS DS2 ON DS.NameId = DS2.Code) INNER JOIN Doc AS D ON DS.FactorId = D.Id) INNER JOIN Docs AS JD ON JD.Id = D.Jid WHERE DS2.GroupId = 2 AND DS.Display = True AND JD.FactorId = " + this.docId.ToString();
                    break;

                case DocTypes.Harvest:
                    str = "SELECT D.Date as Date, D.Ref as Ref, D.RefCode as RefCode, DS2.Title as SubTitle, DSJ.Title As Title, DS.Title as Comment, JD.Description as JDescription, DS.Description as Description, DS.Credit as Amount FROM (((DocS AS DS INNER JOIN DocS AS DSJ ON DS.Jid = DSJ.Id) INNER JOIN Docs AS DS2 ON DS.NameId = DS2.Code) INNER JOIN Doc AS D ON DS.FactorId = D.Id) INNER JOIN Docs AS JD ON JD.Id = D.Jid WHERE DS2.GroupId = 12 AND DS.Display = True AND JD.FactorId = " + this.docId.ToString();
                    break;

                case DocTypes.ReturnFactor:
                    str = "SELECT D.Date as Date, D.Ref as Ref, D.RefCode as RefCode, DS2.Title as SubTitle, DSJ.Title As Title, DS.Title as Comment, JD.Description as JDescription, DS.Description as Description, DS.Credit as Amount FROM (((DocS AS DS INNER JOIN DocS AS DSJ ON DS.Jid = DSJ.Id) INNER JOIN Docs AS DS2 ON DS.NameId = DS2.Code) INNER JOIN Doc AS D ON DS.FactorId = D.Id) INNER JOIN Docs AS JD ON JD.Id = D.Jid WHERE DS2.GroupId = 12 AND DS.Display = True AND JD.FactorId = " + this.docId.ToString();
                    break;

                case DocTypes.Salary:
                    str = "SELECT D.Date as Date, D.Ref as Ref, D.RefCode as RefCode, DS2.Title as SubTitle, DSJ.Title As Title, DS.Title as Comment, JD.Description as JDescription, DS.Description as Description, DS.Debit as Amount FROM (((DocS AS DS INNER JOIN DocS AS DSJ ON DS.Jid = DSJ.Id) INNER JOIN Docs AS DS2 ON DS.NameId = DS2.Code) INNER JOIN Doc AS D ON DS.FactorId = D.Id) INNER JOIN Docs AS JD ON JD.Id = D.Jid WHERE DS2.GroupId = " + ValdaLor.Code.Utils.DisplayData.CompanyType + " AND DS.Display = True AND JD.FactorId = " + this.docId.ToString();
                    break;

                case DocTypes.Wage:
                    str = "SELECT D.Date as Date, D.Ref as Ref, D.RefCode as RefCode, DS2.Title as SubTitle, DSJ.Title As Title, DS.Title as Comment, JD.Description as JDescription, DS.Description as Description, DS.Debit as Amount FROM (((DocS AS DS INNER JOIN DocS AS DSJ ON DS.Jid = DSJ.Id) INNER JOIN Docs AS DS2 ON DS.NameId = DS2.Code) INNER JOIN Doc AS D ON DS.FactorId = D.Id) INNER JOIN Docs AS JD ON JD.Id = D.Jid WHERE DS2.GroupId = 17 AND DS.Display = True AND JD.FactorId = " + this.docId.ToString();
                    break;
            }
            return str;
        }

        /// <summary>
        /// Refuses to export when nothing has been rendered or no headers exist. Otherwise it asks
        /// for a target file with an .xlsx filter and writes the headers and exportRows left by the
        /// last LoadDocument.
        /// </summary>
        private void ExcelButton_Click(object a, EventArgs c)
        {
            if ((this.browser.DocumentText == "") || (this.headers.Count == 0))
            {
                MessageBoxFa.Show("اطلاعاتی برای دریافت وجود ندارد.", "جستجو", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
            else if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Utils.ExportExcel(this.saveFileDialog.FileName, this.headers, this.exportRows);
            }
        }

        /// <summary>
        /// Only checks that the browser has content, then hands the browser itself to
        /// Utils.ExportPdf. The result therefore follows the page as currently rendered, not the
        /// lists.
        /// </summary>
        private void PdfButton_Click(object a, EventArgs c)
        {
            if (this.browser.DocumentText == "")
            {
                MessageBoxFa.Show("اطلاعاتی برای دریافت وجود ندارد.", "جستجو", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
            else
            {
                Utils.ExportPdf(this.browser);
            }
        }

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the form's controls. The toolbar order is print, preview, page setup, separator,
        /// paper size, PDF and Excel. The paper-size items A4 and A5 sit at the indexes the
        /// constructor and LoadDocument rely on. The browser fills the area below the toolbar, and
        /// the Load handler that starts the first LoadDocument is attached at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager (typeof(DocPrintForm));
            this.pageSetupButton = new ToolStripButton();
            this.previewButton = new ToolStripButton();
            this.printButton = new ToolStripButton();
            this.toolStrip = new ToolStrip();
            this.toolStripSeparator = new ToolStripSeparator();
            this.paperSizeComboBox = new ToolStripComboBox();
            this.pdfButton = new ToolStripButton();
            this.excelButton = new ToolStripButton();
            this.saveFileDialog = new SaveFileDialog();
            this.browser = new WebBrowser();
            this.toolStrip.SuspendLayout();
            base.SuspendLayout();
            this.pageSetupButton.Image = Resources.PrintSetup_16;
            this.pageSetupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pageSetupButton.Name = "XP1hAJkO42";
            this.pageSetupButton.Size = new System.Drawing.Size(101, 0x16);
            this.pageSetupButton.Text = "تنظیم صفحه";
            this.pageSetupButton.Click += new EventHandler (this.PageSetupButton_Click);
            this.previewButton.Image = Resources.PrintPreview_16;
            this.previewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewButton.Name = "go01hmfZqD3";
            this.previewButton.Size = new System.Drawing.Size(0x57, 0x16);
            this.previewButton.Text = "پیش نمایش";
            this.previewButton.ToolTipText = "ckW14HgCvJ1hrlFZxNx";
            this.previewButton.Click += new EventHandler (this.PreviewButton_Click);
            this.printButton.Image = Resources.Print_16;
            this.printButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printButton.Name = "JtD1h4ZQNew";
            this.printButton.Size = new System.Drawing.Size(0x31, 0x16);
            this.printButton.Text = "چاپ";
            this.printButton.ToolTipText = "JtD1h4ZQNew";
            this.printButton.Click += new EventHandler (this.PrintButton_Click);
            this.toolStrip.Font = new System.Drawing.Font ("B Yekan", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.toolStrip.Items.AddRange (new ToolStripItem[] { this.printButton, this.previewButton, this.pageSetupButton, this.toolStripSeparator, this.paperSizeComboBox, this.pdfButton, this.excelButton });
            this.toolStrip.Location = new System.Drawing.Point (0, 0);
            this.toolStrip.Name = "feI1hX0Uewm";
            this.toolStrip.Size = new System.Drawing.Size (0x26b, 0x19);
            this.toolStrip.TabIndex = 7;
            this.toolStrip.Text = "toolStrip1";
            this.toolStripSeparator.Name = "V8O1hNioWmx";
            this.toolStripSeparator.Size = new System.Drawing.Size (6, 0x19);
            this.paperSizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.paperSizeComboBox.FlatStyle = FlatStyle.Standard;
            this.paperSizeComboBox.Font = new System.Drawing.Font ("B Yekan", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.paperSizeComboBox.Items.AddRange (new object[] { "A4", "A5" });
            this.paperSizeComboBox.Name = "H581h5ECJR3";
            this.paperSizeComboBox.Size = new System.Drawing.Size (0x4b, 0x19);
            this.pdfButton.Image = Resources.Pdf_16;
            this.pdfButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pdfButton.Name = "evP1hkASD5d";
            this.pdfButton.Size = new System.Drawing.Size (0x5c, 0x16);
            this.pdfButton.Text = "دریافت فایل پی دی اف";
            this.pdfButton.ToolTipText = "JtD1h4ZQNew";
            this.pdfButton.Click += new EventHandler (this.PdfButton_Click);
            this.excelButton.Image = Resources.Excel_16;
            this.excelButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.excelButton.Name = "excelButton";
            this.excelButton.Text = "اکسل";
            this.excelButton.Click += new EventHandler (this.ExcelButton_Click);
            this.saveFileDialog.FileName = "4cYdP35GjLxa2nhhumd.SDSJCxff_";
            this.saveFileDialog.Filter = "Excel Files (*.xlsx)|*.xlsx";
            this.browser.Dock = DockStyle.Fill;
            this.browser.Location = new System.Drawing.Point (0, 0x19);
            this.browser.MinimumSize = new System.Drawing.Size (20, 20);
            this.browser.Name = "eDU1hbxNksh";
            this.browser.Size = new System.Drawing.Size (0x26b, 0x182);
            this.browser.TabIndex = 11;
            base.AutoScaleDimensions = new System.Drawing.SizeF (6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size (0x26b, 0x19b);
            base.Controls.Add (this.browser);
            base.Controls.Add (this.toolStrip);
            base.Icon = (System.Drawing.Icon) manager.GetObject ("Qrf1EiOnlx5.ICMGy3geb8X");
            base.Name = "XN01EDSwPoj";
            this.Text = "چاپ سند  بدون برچسب  دارای حساب دفتر قبل  گزینه ی چاپ ارتباطی 80 میل خراب شده";
            base.Load += new EventHandler (this.DocPrintForm_Load);
            this.toolStrip.ResumeLayout (false);
            this.toolStrip.PerformLayout();
            base.ResumeLayout (false);
            this.PerformLayout();
        }
    }
}
