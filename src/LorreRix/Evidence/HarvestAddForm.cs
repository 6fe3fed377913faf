namespace LorreRix.Evidence
{
    public class HarvestAddForm : FinanceAddForm
    {
        /// <summary>
        /// A financial document form fixed to the Harvest kind.
        /// </summary>
        public HarvestAddForm(int id, string table) : base(id, table, FinanceKind.Harvest)
        {
        }
    }
}
