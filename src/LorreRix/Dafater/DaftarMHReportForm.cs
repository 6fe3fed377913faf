namespace LorreRix.Dafater
{
    /// <summary>
    /// The account statement by document: for an account, each voucher's debit and credit between
    /// two dates in one line with the balance after it. The id given is the account code chosen
    /// first (-1 or 0: all accounts).
    /// </summary>
    public class DaftarMHReportForm : DaftarMoeenReportForm
    {
        public DaftarMHReportForm(int accountCode)
            : base("صورتحساب معین", accountCode, true)
        {
        }
    }
}
