namespace LorreRix.Evidence
{
    /// <summary>
    /// Debtor document form; the caller passes the table to save into.
    /// </summary>
    public class DebtorAddForm : FinanceAddForm
    {
        public DebtorAddForm(int id, string table) : base(id, table, FinanceKind.Debtor)
        {
        }
    }
}
