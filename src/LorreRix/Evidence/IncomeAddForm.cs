namespace LorreRix.Evidence
{
    public class IncomeAddForm : FinanceAddForm
    {
        /// <summary>
        /// A financial document form fixed to the Income kind.
        /// </summary>
        public IncomeAddForm(int id, string table) : base(id, table, FinanceKind.Income)
        {
        }
    }
}
