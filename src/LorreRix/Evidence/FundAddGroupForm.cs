namespace LorreRix.Evidence
{
    public class FundAddGroupForm : FinanceAddGroupForm
    {
        /// <summary>
        /// Group entry writing Fund documents into the docFun table.
        /// </summary>
        public FundAddGroupForm() : base("docFun", FinanceKind.Fund)
        {
        }
    }
}
