namespace LorreRix.Evidence
{
    /// <summary>
    /// Creditor document form; the caller passes the table to save into.
    /// </summary>
    public class CreditorAddForm : FinanceAddForm
    {
        public CreditorAddForm(int id, string table) : base(id, table, FinanceKind.Creditor)
        {
        }
    }
}
