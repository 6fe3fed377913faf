using LorreRix.Report;

namespace LorreRix.Dafater
{
    /// <summary>
    /// The journal: every row of the accounting vouchers between two dates in date order.
    /// </summary>
    public class DaftarRooznamehReportForm : TableReportForm
    {
        public DaftarRooznamehReportForm()
        {
            Text = "دفتر روزنامه";
            ReportTitle = Text;
            DateField = "D.[Date]";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("شماره سند", "No", ColumnKind.Text);
            AddColumn("تاریخ", "Date", ColumnKind.Date);
            AddColumn("سند", "", ColumnKind.DocLabel);
            AddColumn("کد حساب", "Code", ColumnKind.Text);
            AddColumn("نام حساب", "Title", ColumnKind.Text);
            AddColumn("شرح", "Description", ColumnKind.Text);
            AddColumn("بدهکار", "Debit", ColumnKind.Amount);
            AddColumn("بستانکار", "Credit", ColumnKind.Amount);
            // Ordered by date, then voucher Id, then row Id. This keeps one voucher's rows
            // together and in entry order within each day.
            Query = "SELECT D.[No], D.[Date], D.Ref, D.RefCode, S.Code, S.Title, S.Description, S.Debit, S.Credit FROM " + VoucherTables
                + " WHERE :filter{where} ORDER BY D.[Date], D.Id, S.Id";
        }
    }
}
