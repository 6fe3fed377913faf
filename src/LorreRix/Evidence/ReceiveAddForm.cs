namespace LorreRix.Evidence
{
    public class ReceiveAddForm : FinanceAddForm
    {
        /// <summary>
        /// A financial document form fixed to the Received kind.
        /// </summary>
        public ReceiveAddForm(int id, string table) : base(id, table, FinanceKind.Received)
        {
        }
    }
}
