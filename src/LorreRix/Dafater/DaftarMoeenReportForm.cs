using System.Data.OleDb;
using LorreRix.Report;
using ValdaLor.Code;

namespace LorreRix.Dafater
{
    /// <summary>
    /// The subsidiary ledger: the voucher rows of an account between two dates with the account's
    /// balance after each row. The id given is the account code chosen first (0: all accounts).
    /// </summary>
    public class DaftarMoeenReportForm : TableReportForm
    {
        public DaftarMoeenReportForm(int accountCode)
        {
            Text = "دفتر معین";
            ReportTitle = Text;
            InitialFilter = accountCode;
            DateField = "D.[Date]";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("کد حساب", "Code", ColumnKind.Text);
            AddColumn("نام حساب", "Title", ColumnKind.Text);
            AddColumn("شماره سند", "No", ColumnKind.Text);
            AddColumn("تاریخ", "Date", ColumnKind.Date);
            AddColumn("سند", "", ColumnKind.DocLabel);
            AddColumn("شرح", "Description", ColumnKind.Text);
            AddColumn("بدهکار", "Debit", ColumnKind.Amount);
            AddColumn("بستانکار", "Credit", ColumnKind.Amount);
            AddColumn("مانده", "", ColumnKind.Text);
            Query = "SELECT S.Code, S.Title, D.[No], D.[Date], D.Ref, D.RefCode, S.Description, S.Debit, S.Credit FROM " + VoucherTables
                + " WHERE :filter{where} ORDER BY S.Code, D.[Date], D.Id, S.Id";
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
                // Each account's balance starts again at its first row.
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
