namespace LorreRix.Evidence
{
    public class FundAddForm : FinanceAddForm
    {
        /// <summary>
        /// A financial document form fixed to the Fund kind.
        /// </summary>
        public FundAddForm(int id, string table) : base(id, table, FinanceKind.Fund)
        {
        }
    }
}
