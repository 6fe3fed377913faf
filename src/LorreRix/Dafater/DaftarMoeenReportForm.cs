using LorreRix.Report;

namespace LorreRix.Dafater
{
    /// <summary>
    /// The subsidiary ledger: the voucher rows of an account between two dates with the account's
    /// balance after each row. The id given is the account code chosen first (0: all accounts).
    /// </summary>
    public class DaftarMoeenReportForm : TableReportForm
    {
        public DaftarMoeenReportForm(int accountCode)
            : this("دفتر معین", accountCode, false)
        {
        }

        /// <summary>
        /// byVoucher: one line per voucher of an account, its rows summed, without their
        /// descriptions.
        /// </summary>
        protected DaftarMoeenReportForm(string title, int accountCode, bool byVoucher)
        {
            Text = title;
            ReportTitle = Text;
            InitialFilter = accountCode;
            DateField = "D.[Date]";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("کد حساب", "Code", ColumnKind.Text);
            AddColumn("نام حساب", "Title", ColumnKind.Text);
            AddColumn("شماره سند", "No", ColumnKind.Text);
            AddColumn("تاریخ", "Date", ColumnKind.Date);
            AddColumn("سند", "", ColumnKind.DocLabel);
            if (!byVoucher)
                AddColumn("شرح", "Description", ColumnKind.Text);
            AddColumn("بدهکار", "Debit", ColumnKind.Amount);
            AddColumn("بستانکار", "Credit", ColumnKind.Amount);
            AddColumn("مانده", "", ColumnKind.Text);
            if (byVoucher)
                Query = "SELECT S.Code, MIN(S.Title) AS Title, D.Id, D.[No], D.[Date], D.Ref, D.RefCode, SUM(S.Debit) AS Debit, SUM(S.Credit) AS Credit FROM " + VoucherTables
                    + " WHERE :filter{where} GROUP BY S.Code, D.Id, D.[No], D.[Date], D.Ref, D.RefCode ORDER BY S.Code, D.[Date], D.Id";
            else
                Query = "SELECT S.Code, S.Title, D.[No], D.[Date], D.Ref, D.RefCode, S.Description, S.Debit, S.Credit FROM " + VoucherTables
                    + " WHERE :filter{where} ORDER BY S.Code, D.[Date], D.Id, S.Id";
            FilterTitle = "حساب";
            FilterField = "S.Code";
            FilterQuery = AccountQuery;
        }

        protected override void ReadRows()
        {
            // Each account's balance starts again at its first row.
            ReadWithBalance("Code", "Debit", "Credit", false);
        }
    }
}
