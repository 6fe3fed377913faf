using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Code;

namespace LorreRix.Report
{
    /// <summary>
    /// Per person, the invoices bought from and sold to them, what was received from and paid to
    /// them between two dates, and what they owe (sold and paid less bought and received), by
    /// person group.
    /// </summary>
    public class PersonReportForm : TableReportForm
    {
        public PersonReportForm()
        {
            Text = "گزارش اشخاص";
            ReportTitle = Text;
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("شخص", "", ColumnKind.Text);
            AddColumn("خرید", "", ColumnKind.Amount);
            AddColumn("فروش", "", ColumnKind.Amount);
            AddColumn("دریافت", "", ColumnKind.Amount);
            AddColumn("پرداخت", "", ColumnKind.Amount);
            AddColumn("مانده", "", ColumnKind.Amount);
            FilterTitle = "گروه اشخاص";
            FilterField = "P.cusGroupID";
            FilterQuery = "SELECT ID, Name FROM PersonGroup ORDER BY Name";
        }

        /// <summary>
        /// Sums four queries per person: bought, sold, received and paid. Rows keep the order in
        /// which each person first appears, so buyers come first.
        /// </summary>
        protected override void ReadRows()
        {
            List<int> persons = new List<int>();
            Dictionary<int, string> names = new Dictionary<int, string>();
            Dictionary<int, double[]> sums = new Dictionary<int, double[]>();
            string factors = "SELECT P.cusID, P.cusName, P.cusFamily, SUM(F.TotalPrice) AS Amount FROM Factors AS F INNER JOIN cusPerslist AS P ON F.PersonID = P.cusID WHERE F.FactorType = ";
            string documents = " AS F INNER JOIN cusPerslist AS P ON F.cusID = P.cusID WHERE :filter{where} GROUP BY P.cusID, P.cusName, P.cusFamily";
            string[] queries =
            {
                factors + ((int)DocTypes.BuyFactor).ToString() + " AND :filter{where} GROUP BY P.cusID, P.cusName, P.cusFamily",
                factors + ((int)DocTypes.SellFactor).ToString() + " AND :filter{where} GROUP BY P.cusID, P.cusName, P.cusFamily",
                "SELECT P.cusID, P.cusName, P.cusFamily, SUM(F.docPri) AS Amount FROM docRec" + documents,
                "SELECT P.cusID, P.cusName, P.cusFamily, SUM(F.docPri) AS Amount FROM docPay" + documents
            };
            // i indexes both the query and the slot in each person's sums: 0 bought, 1 sold, 2
            // received, 3 paid. Reordering the queries changes the columns.
            for (int i = 0; i < queries.Length; i++)
            {
                // Invoices keep their date in DocDate, while docRec and docPay use docDat. The
                // field must be set before ExecuteReport builds the date filter.
                DateField = i < 2 ? "F.DocDate" : "F.docDat";
                OleDbDataReader reader = ExecuteReport(queries[i], SelectedFilter);
                while (reader.Read())
                {
                    int id = int.Parse(reader["cusID"].ToString());
                    // A person is added, with a name and four zero sums, only on the first query
                    // that returns them. A person missing from a later query keeps 0 there.
                    if (!sums.ContainsKey(id))
                    {
                        persons.Add(id);
                        names[id] = ReadText(reader, "cusName+cusFamily");
                        sums[id] = new double[4];
                    }
                    sums[id][i] += ReadDouble(reader, "Amount");
                }
                reader.Close();
            }
            foreach (int id in persons)
            {
                double[] s = sums[id];
                // Sold and paid, less bought and received. For example, 500 + 100 - 300 - 200 =
                // 100.
                double balance = s[1] + s[3] - s[0] - s[2];
                for (int i = 0; i < 4; i++)
                    totals[i + 2] += s[i];
                totals[6] += balance;
                AddRow((rows.Count + 1).ToString(), names[id], Utils.ToNumberString(s[0], true), Utils.ToNumberString(s[1], true),
                    Utils.ToNumberString(s[2], true), Utils.ToNumberString(s[3], true), FormatAmount(balance));
            }
        }
    }
}
