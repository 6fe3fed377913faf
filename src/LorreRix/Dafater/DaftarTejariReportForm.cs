using LorreRix.Report;

namespace LorreRix.Dafater
{
    /// <summary>
    /// The commercial book: the vouchers' debit and credit of each day between two dates.
    /// </summary>
    public class DaftarTejariReportForm : TableReportForm
    {
        public DaftarTejariReportForm()
        {
            Text = "دفتر تجاری";
            ReportTitle = Text;
            DateField = "D.[Date]";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("تاریخ", "Date", ColumnKind.Date);
            AddColumn("تعداد سند", "Vouchers", ColumnKind.Text);
            AddColumn("بدهکار", "Debit", ColumnKind.Amount);
            AddColumn("بستانکار", "Credit", ColumnKind.Amount);
            // The inner query makes one row per voucher, so the outer COUNT(*) counts vouchers,
            // not voucher rows. Two vouchers of three rows each on one day give 2. With an account
            // filter, only that account's rows are summed and counted.
            Query = "SELECT V.[Date], COUNT(*) AS Vouchers, SUM(V.Debit) AS Debit, SUM(V.Credit) AS Credit FROM (SELECT D.[Date], SUM(S.Debit) AS Debit, SUM(S.Credit) AS Credit FROM " + VoucherTables
                + " WHERE :filter{where} GROUP BY D.[Date], D.Id) AS V GROUP BY V.[Date] ORDER BY V.[Date]";
            FilterTitle = "حساب";
            FilterField = "S.Code";
            FilterQuery = AccountQuery;
        }
    }
}
