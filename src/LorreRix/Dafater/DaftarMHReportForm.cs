using System.Data.OleDb;
using LorreRix.Report;
using ValdaLor.Code;

namespace LorreRix.Dafater
{
    /// <summary>
    /// The account statement by document: for an account, each voucher's debit and credit between
    /// two dates in one line with the balance after it. The id given is the account code chosen
    /// first (-1 or 0: all accounts).
    /// </summary>
    public class DaftarMHReportForm : TableReportForm
    {
        public DaftarMHReportForm(int accountCode)
        {
            Text = "صورتحساب معین";
            ReportTitle = Text;
            InitialFilter = accountCode;
            DateField = "D.[Date]";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("کد حساب", "Code", ColumnKind.Text);
            AddColumn("نام حساب", "Title", ColumnKind.Text);
            AddColumn("شماره سند", "No", ColumnKind.Text);
            AddColumn("تاریخ", "Date", ColumnKind.Date);
            AddColumn("سند", "", ColumnKind.DocLabel);
            AddColumn("بدهکار", "Debit", ColumnKind.Amount);
            AddColumn("بستانکار", "Credit", ColumnKind.Amount);
            AddColumn("مانده", "", ColumnKind.Text);
            Query = "SELECT S.Code, MIN(S.Title) AS Title, D.Id, D.[No], D.[Date], D.Ref, D.RefCode, SUM(S.Debit) AS Debit, SUM(S.Credit) AS Credit FROM " + VoucherTables
                + " WHERE :filter{where} GROUP BY S.Code, D.Id, D.[No], D.[Date], D.Ref, D.RefCode ORDER BY S.Code, D.[Date], D.Id";
            FilterTitle = "حساب";
            FilterField = "S.Code";
            FilterQuery = AccountQuery;
        }

        protected override void ReadRows()
        {
            OleDbDataReader reader = ExecuteReport(Query, SelectedFilter);
            string account = null;
            double balance = 0;
            while (reader.Read())
            {
                if (reader["Code"].ToString() != account)
                {
                    account = reader["Code"].ToString();
                    balance = 0;
                }
                balance += ReadDouble(reader, "Debit") - ReadDouble(reader, "Credit");
                AddRow(reader);
                rows[rows.Count - 1][Columns.Count - 1] = FormatAmount(balance);
            }
            reader.Close();
        }
    }
}
