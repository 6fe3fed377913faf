using System.Data.OleDb;
using ValdaLor.Code;

namespace LorreRix.Report
{
    /// <summary>
    /// The whole business between two dates: the count and the sum of each kind of invoice and
    /// financial document.
    /// </summary>
    public class FullReportForm : TableReportForm
    {
        private static readonly DocTypes[] FactorTypes = { DocTypes.BuyFactor, DocTypes.SellFactor, DocTypes.ReturnFactor, DocTypes.BackFactor, DocTypes.PreSellFactor };
        private static readonly string[] FactorKinds = { "فاکتور خرید", "فاکتور فروش", "برگشت از فروش", "برگشت از خرید", "پیش فاکتور" };
        private static readonly string[] Tables = { "docRec", "docPay", "Income", "Cost", "docHar", "docFun", "Creditor", "Debtor" };
        private static readonly string[] Kinds = { "دریافت", "پرداخت", "درآمد", "هزینه", "برداشت", "تنخواه", "بستانکار", "بدهکار" };

        public FullReportForm()
        {
            Text = "گزارش جامع";
            ReportTitle = Text;
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("شرح", "", ColumnKind.Text);
            AddColumn("تعداد", "", ColumnKind.Text);
            // The kinds are not summed together: a buy and a sale are not one sum.
            AddColumn("مبلغ", "", ColumnKind.Text);
        }

        protected override void ReadRows()
        {
            DateField = "F.DocDate";
            for (int i = 0; i < FactorTypes.Length; i++)
                ReadSum(FactorKinds[i], "SELECT COUNT(*) AS Cnt, SUM(F.TotalPrice) AS Amount FROM Factors AS F WHERE F.FactorType = " + ((int)FactorTypes[i]).ToString() + " AND :filter{where}");
            DateField = "F.docDat";
            for (int i = 0; i < Tables.Length; i++)
                ReadSum(Kinds[i], "SELECT COUNT(*) AS Cnt, SUM(F.docPri) AS Amount FROM " + Tables[i] + " AS F WHERE :filter{where}");
        }

        private void ReadSum(string kind, string query)
        {
            OleDbDataReader reader = ExecuteReport(query, 0);
            // A kind with no document in the range is left out.
            if (reader.Read() && int.Parse(reader["Cnt"].ToString()) > 0)
            {
                AddRow((rows.Count + 1).ToString(), kind, reader["Cnt"].ToString(), Utils.ToNumberString(ReadDouble(reader, "Amount"), true));
            }
            reader.Close();
        }
    }
}
