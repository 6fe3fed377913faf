namespace LorreRix.Evidence
{
    public class ReceiveAddGroupForm : FinanceAddGroupForm
    {
        /// <summary>
        /// Group entry writing Received documents into the docRec table.
        /// </summary>
        public ReceiveAddGroupForm() : base("docRec", FinanceKind.Received)
        {
        }
    }
}
