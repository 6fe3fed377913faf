namespace LorreRix.Evidence
{
    public class PayAddGroupForm : FinanceAddGroupForm
    {
        /// <summary>
        /// Group entry writing Pay documents into the docPay table.
        /// </summary>
        public PayAddGroupForm() : base("docPay", FinanceKind.Pay)
        {
        }
    }
}
