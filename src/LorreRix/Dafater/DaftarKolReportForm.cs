using LorreRix.Report;

namespace LorreRix.Dafater
{
    /// <summary>
    /// The general ledger: each account's debit and credit between two dates and what remains on
    /// which side.
    /// </summary>
    public class DaftarKolReportForm : TableReportForm
    {
        public DaftarKolReportForm()
        {
            Text = "دفتر کل";
            ReportTitle = Text;
            DateField = "D.[Date]";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("کد حساب", "Code", ColumnKind.Text);
            AddColumn("نام حساب", "Title", ColumnKind.Text);
            AddColumn("بدهکار", "Debit", ColumnKind.Amount);
            AddColumn("بستانکار", "Credit", ColumnKind.Amount);
            AddColumn("تشخیص", "Side", ColumnKind.Text);
            AddColumn("مانده", "Remain", ColumnKind.Price);
            // Grouped by code only, so MIN(A.Name) picks one name per code. Side is debit when
            // debits exceed credits, credit when they are less, and '-' when they are equal.
            // Remain is the absolute difference: debit 500 and credit 800 give the credit side and
            // 300.
            Query = "SELECT S.Code, MIN(A.Name) AS Title, SUM(S.Debit) AS Debit, SUM(S.Credit) AS Credit, IIF(SUM(S.Debit) > SUM(S.Credit), 'بدهکار', IIF(SUM(S.Debit) < SUM(S.Credit), 'بستانکار', '-')) AS Side, ABS(SUM(S.Debit) - SUM(S.Credit)) AS Remain FROM "
                + AccountTables + " WHERE :filter{where} GROUP BY S.Code ORDER BY S.Code";
            FilterTitle = "حساب";
            FilterField = "S.Code";
            FilterQuery = AccountQuery;
        }
    }
}
