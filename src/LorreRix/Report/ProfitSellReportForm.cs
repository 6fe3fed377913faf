using System.Collections.Generic;
using System.Data.OleDb;
using Common;
using ValdaLor.Code;

namespace LorreRix.Report
{
    /// <summary>
    /// Profit of one sell invoice, row by row: the sale price against the product's latest buy
    /// price.
    /// </summary>
    public class ProfitSellReportForm : HtmlReportForm
    {
        private int factorId;
        private string profitText;

        public ProfitSellReportForm(int factorId, string profitText)
        {
            this.factorId = factorId;
            this.profitText = profitText;
            Text = "گزارش سود فاکتور فروش";
        }

        protected override string BuildHtml()
        {
            List<string> headers = new List<string> { "ردیف", "کالا", "تعداد", "مبلغ فروش", "مبلغ خرید", "سود" };
            List<string[]> rows = new List<string[]>();
            double totalProfit = 0;
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("SELECT R.ProductID, R.Qty, R.Price, R.Discount, P.Name FROM FactorRow AS R LEFT JOIN Product AS P ON R.ProductID = P.ID WHERE R.FactorID = ? AND R.FactorType = ? ORDER BY R.ID", DatabaseHelper.Connection);
            command.Parameters.AddWithValue("@FactorID", factorId);
            command.Parameters.AddWithValue("@FactorType", (int)DocTypes.SellFactor);
            OleDbDataReader reader = command.ExecuteReader();
            // The rows are read into memory and the reader is closed before the per-row buy price
            // queries run on the same connection.
            List<object[]> items = new List<object[]>();
            while (reader.Read())
                items.Add(new object[] { reader["ProductID"], double.Parse(reader["Qty"].ToString()), double.Parse(reader["Price"].ToString()), double.Parse(reader["Discount"].ToString()), reader["Name"].ToString() });
            reader.Close();
            foreach (object[] item in items)
            {
                // The newest buy invoice comes first, with ties broken by the highest row ID, and
                // ExecuteScalar takes its price.
                command = new OleDbCommand("SELECT R.Price FROM FactorRow AS R INNER JOIN Factors AS F ON (R.FactorID = F.DocNo AND R.FactorType = F.FactorType) WHERE R.ProductID = ? AND R.FactorType = ? ORDER BY F.DocDate DESC, R.ID DESC", DatabaseHelper.Connection);
                command.Parameters.AddWithValue("@ProductID", item[0]);
                // The parameters are bound by position, so ProductID must come before FactorType.
                command.Parameters.AddWithValue("@FactorType", (int)DocTypes.BuyFactor);
                object buy = command.ExecuteScalar();
                // A product never bought has buy price 0, so its whole sale amount counts as
                // profit.
                double buyPrice = buy == null || buy is System.DBNull ? 0 : double.Parse(buy.ToString());
                double qty = (double)item[1];
                // Price 120, buy price 100, quantity 3 and discount 10 give 50.
                double profit = ((double)item[2] - buyPrice) * qty - (double)item[3];
                totalProfit += profit;
                rows.Add(new string[] { (rows.Count + 1).ToString(), item[4].ToString(), qty.ToString(), Utils.ToNumberString((double)item[2], true), Utils.ToNumberString(buyPrice, true), Utils.ToNumberString(profit, true) });
            }
            DatabaseHelper.Connection.Close();
            string title = Text + " " + factorId;
            if (profitText != "")
                title += " (" + profitText + ")";
            // The totals line up with the six headers, and only profit is summed.
            string[] totals = { "جمع", "", "", "", "", Utils.ToNumberString(totalProfit, true) };
            return PrintLayout.ReceiptFormatter.BuildTableReportWithHeaders(title, headers, rows, totals, true, null);
        }
    }
}
