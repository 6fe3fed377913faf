using LorreRix.Report;

namespace LorreRix.Dafater
{
    /// <summary>
    /// The balance sheet at the end of the range: the accounts that remain debit stand with the
    /// assets, those that remain credit with the liabilities and the capital.
    /// </summary>
    public class TaraznamehReportForm : TableReportForm
    {
        public TaraznamehReportForm()
        {
            Text = "ترازنامه";
            ReportTitle = Text;
            DateField = "D.[Date]";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("کد حساب", "Code", ColumnKind.Text);
            AddColumn("نام حساب", "Title", ColumnKind.Text);
            AddColumn("دارایی ها", "Asset", ColumnKind.Amount);
            AddColumn("بدهی ها و سرمایه", "Liability", ColumnKind.Amount);
            Query = "SELECT S.Code, MIN(A.Name) AS Title, IIF(SUM(S.Debit) > SUM(S.Credit), SUM(S.Debit) - SUM(S.Credit), 0) AS Asset, IIF(SUM(S.Credit) > SUM(S.Debit), SUM(S.Credit) - SUM(S.Debit), 0) AS Liability FROM "
                + AccountTables + " WHERE :filter{where} GROUP BY S.Code HAVING SUM(S.Debit) <> SUM(S.Credit) ORDER BY S.Code";
        }
    }
}
