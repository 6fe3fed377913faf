namespace LorreRix.Evidence
{
    public class PayAddForm : FinanceAddForm
    {
        /// <summary>
        /// A financial document form fixed to the Pay kind.
        /// </summary>
        public PayAddForm(int id, string table) : base(id, table, FinanceKind.Pay)
        {
        }
    }
}
