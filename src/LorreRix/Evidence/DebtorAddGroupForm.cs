namespace LorreRix.Evidence
{
    /// <summary>
    /// Entry of several debtor documents into the Debtor table.
    /// </summary>
    public class DebtorAddGroupForm : FinanceAddGroupForm
    {
        public DebtorAddGroupForm() : base("Debtor", FinanceKind.Debtor)
        {
        }
    }
}
