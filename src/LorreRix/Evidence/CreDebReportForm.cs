using System;
using System.Collections.Generic;
using System.Data.OleDb;
using Common;
using PrintLayout;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace LorreRix.Evidence
{
    /// <summary>
    /// Report of the creditors or the debtors: each person's documents summed, with the total,
    /// built by ReceiptFormatter into the browser.
    /// </summary>
    public partial class CreDebReportForm : LocalForm
    {
        private readonly DocTypes docType;

        public CreDebReportForm(DocTypes docType)
        {
            InitializeComponent();
            this.docType = docType;
            Text = docType == DocTypes.Creditor ? "گزارش بستانکاران" : "گزارش بدهکاران";
        }

        public string Html { get; private set; }
        private List<string> headers;
        private List<string[]> rows;

        private void CreDebReportForm_Load(object sender, EventArgs e)
        {
            // The table name follows the report's doc type.
            string table = docType == DocTypes.Creditor ? "Creditor" : "Debtor";
            headers = new List<string> { "ردیف", "شخص", "تعداد سند", "مبلغ(" + CurrencyLabel.Currency + ")" };
            rows = new List<string[]>();
            double total = 0;
            bool open = DatabaseHelper.OpenIfClosed();
            // Only active rows are counted, grouped by cusName, so different people with the same
            // name share one row.
            OleDbDataReader reader = new OleDbCommand("SELECT cusName, COUNT(*) AS Docs, SUM(docPri) AS Total FROM " + table + " WHERE cusIsActiv = 1 GROUP BY cusName ORDER BY cusName", DatabaseHelper.Connection).ExecuteReader();
            while (reader.Read())
            {
                // SUM gives NULL when a person's docPri values are all NULL; that counts as 0.
                double price = reader["Total"] is DBNull ? 0 : Convert.ToDouble(reader["Total"]);
                // Rows are numbered from 1 in name order.
                rows.Add(new[] { (rows.Count + 1).ToString(), reader["cusName"].ToString(), reader["Docs"].ToString(), Utils.ToNumberString(price, true) });
                total += price;
            }
            reader.Close();
            DatabaseHelper.CloseIfOpened(open);
            // The footer row puts the grand total in the amount column. headers and rows stay
            // filled for the Excel export.
            Html = ReceiptFormatter.BuildTableReport(Text, headers, rows, new[] { "جمع", "", "", Utils.ToNumberString(total, true) }, true);
            browser.DocumentText = Html;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            browser.ShowPrintDialog();
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // The export uses the headers and rows built in Load, not the browser's HTML.
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                Utils.ExportExcel(saveFileDialog.FileName, headers, rows);
        }

        private void btnPdf_Click(object sender, EventArgs e)
        {
            Utils.ExportPdf(browser);
        }
    }
}
