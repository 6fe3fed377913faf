using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using PrintLayout;
using ValdaLor.Code;

namespace LorreRix.Report
{
    /// <summary>
    /// The reports of the product list: one query (of one product, or of all with id 0) as a
    /// table through ReceiptFormatter into the browser, with print and preview. Each report gives
    /// its title, columns, query and the cells of a row.
    /// </summary>
    public abstract partial class ProductReportForm : ValdaLor.Forms.LocalForm
    {
        protected readonly int ProductId;

        protected ProductReportForm(int productId)
        {
            InitializeComponent();
            ProductId = productId;
        }

        public List<string> ColTitles { get; private set; }

        public List<string[]> ReportRows { get; private set; }

        protected abstract string ReportTitle { get; }

        protected abstract string[] Columns { get; }

        /// <summary>
        /// The query; its one parameter is the product id (0: all products).
        /// </summary>
        protected abstract string Query { get; }

        protected abstract string[] ReadRow(OleDbDataReader reader, int number);

        /// <summary>
        /// The totals row (null for none), once every row has been read.
        /// </summary>
        protected virtual string[] Totals(List<string[]> rows)
        {
            return null;
        }

        private void ProductReportForm_Load(object sender, EventArgs e)
        {
            Text = ReportTitle;
            BuildReport();
        }

        public void BuildReport()
        {
            ColTitles = new List<string>(Columns);
            ReportRows = new List<string[]>();
            Utils.OpenConnection();
            var cmd = new OleDbCommand(Query, DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue("@ProductID", ProductId);
            cmd.Parameters.AddWithValue("@all", ProductId);
            var reader = cmd.ExecuteReader();
            while (reader.Read())
                ReportRows.Add(ReadRow(reader, ReportRows.Count + 1));
            reader.Close();
            DatabaseHelper.Connection.Close();
            reportBrowser.DocumentText = ReceiptFormatter.BuildTableReportWithHeaders(ReportTitle, ColTitles, ReportRows, Totals(ReportRows), true, null);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            BuildReport();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            reportBrowser.ShowPrintDialog();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            reportBrowser.ShowPrintPreviewDialog();
        }

        protected static double ToDouble(object value)
        {
            double result;
            double.TryParse(value.ToString(), out result);
            return result;
        }
    }
}
