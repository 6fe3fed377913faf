namespace LorreRix.Evidence
{
    public class HarvestAddGroupForm : FinanceAddGroupForm
    {
        /// <summary>
        /// Group entry writing Harvest documents into the docHar table.
        /// </summary>
        public HarvestAddGroupForm() : base("docHar", FinanceKind.Harvest)
        {
        }
    }
}
