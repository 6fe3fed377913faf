using System.Collections.Generic;
using System.Data.OleDb;
using Common;
using ValdaLor.Code;

namespace LorreRix.Report
{
    /// <summary>
    /// The postal label of a sell invoice: the buyer's name, address and phones.
    /// </summary>
    public class PostPrintFrom : HtmlReportForm
    {
        /// <summary>
        /// The DocNo of a sell invoice.
        /// </summary>
        private int factorId;

        public PostPrintFrom(int factorId)
        {
            this.factorId = factorId;
            Text = "چاپ برچسب پستی";
        }

        protected override string BuildHtml()
        {
            List<string> headers = new List<string> { "گیرنده", "آدرس", "تلفن", "موبایل" };
            List<string[]> rows = new List<string[]>();
            Utils.OpenConnection();
            // OleDb binds ? placeholders by position, not name, so the parameters must be added as
            // DocNo, then FactorType.
            OleDbCommand command = new OleDbCommand("SELECT P.cusName, P.cusFamily, P.cusAddress, P.cusTel, P.cusMob FROM Factors AS F INNER JOIN cusPerslist AS P ON F.PersonID = P.cusID WHERE F.DocNo = ? AND F.FactorType = ?", DatabaseHelper.Connection);
            command.Parameters.AddWithValue("@DocNo", factorId);
            command.Parameters.AddWithValue("@FactorType", (int)DocTypes.SellFactor);
            OleDbDataReader reader = command.ExecuteReader();
            // Gives one row per matching invoice. Trim drops the space when the first or last name
            // is empty.
            while (reader.Read())
                rows.Add(new string[] { (reader["cusName"] + " " + reader["cusFamily"]).Trim(), reader["cusAddress"].ToString(), reader["cusTel"].ToString(), reader["cusMob"].ToString() });
            reader.Close();
            DatabaseHelper.Connection.Close();
            // No totals row is passed for a label.
            return PrintLayout.ReceiptFormatter.BuildTableReportWithHeaders(Text + " - فاکتور " + factorId, headers, rows, null, false, null);
        }
    }
}
