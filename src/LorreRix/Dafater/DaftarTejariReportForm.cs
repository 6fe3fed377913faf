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
            Query = "SELECT D.[Date], COUNT(S.Id) AS Vouchers, SUM(S.Debit) AS Debit, SUM(S.Credit) AS Credit FROM " + VoucherTables
                + " WHERE :filter{where} GROUP BY D.[Date] ORDER BY D.[Date]";
            FilterTitle = "حساب";
            FilterField = "S.Code";
            FilterQuery = AccountQuery;
        }
    }
}
