namespace LorreRix.Evidence
{
    public class CostAddForm : FinanceAddForm
    {
        /// <summary>
        /// All behaviour comes from FinanceAddForm; this class only fixes the kind to Cost.
        /// </summary>
        public CostAddForm(int id, string table) : base(id, table, FinanceKind.Cost)
        {
        }
    }
}
