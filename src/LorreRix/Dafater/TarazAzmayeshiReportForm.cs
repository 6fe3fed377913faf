using LorreRix.Report;

namespace LorreRix.Dafater
{
    /// <summary>
    /// The trial balance: each account's turnover on both sides between two dates and its
    /// balance on its side; both pairs of totals agree when the vouchers balance.
    /// </summary>
    public class TarazAzmayeshiReportForm : TableReportForm
    {
        public TarazAzmayeshiReportForm()
        {
            Text = "تراز آزمایشی";
            ReportTitle = Text;
            DateField = "D.[Date]";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("کد حساب", "Code", ColumnKind.Text);
            AddColumn("نام حساب", "Title", ColumnKind.Text);
            AddColumn("گردش بدهکار", "Debit", ColumnKind.Amount);
            AddColumn("گردش بستانکار", "Credit", ColumnKind.Amount);
            AddColumn("مانده بدهکار", "DebitRemain", ColumnKind.Amount);
            AddColumn("مانده بستانکار", "CreditRemain", ColumnKind.Amount);
            Query = "SELECT S.Code, MIN(A.Name) AS Title, SUM(S.Debit) AS Debit, SUM(S.Credit) AS Credit, IIF(SUM(S.Debit) > SUM(S.Credit), SUM(S.Debit) - SUM(S.Credit), 0) AS DebitRemain, IIF(SUM(S.Credit) > SUM(S.Debit), SUM(S.Credit) - SUM(S.Debit), 0) AS CreditRemain FROM "
                + AccountTables + " WHERE :filter{where} GROUP BY S.Code ORDER BY S.Code";
        }
    }
}
