namespace LorreRix.Evidence
{
    /// <summary>
    /// Entry of several creditor documents into the Creditor table.
    /// </summary>
    public class CreditorAddGroupForm : FinanceAddGroupForm
    {
        public CreditorAddGroupForm() : base("Creditor", FinanceKind.Creditor)
        {
        }
    }
}
