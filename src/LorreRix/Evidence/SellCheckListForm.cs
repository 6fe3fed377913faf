namespace LorreRix.Evidence
{
    public class SellCheckListForm : CheckListForm
    {
        public SellCheckListForm(int id, string table) : base(id, table, "چک های دریافتی", Types)
        {
        }

        /// <summary>The codes (Check.GetFinanceType) of this side's cheques.</summary>
        internal const string Types = "2, 4, 6, 8, 10, 12, 14, 15";
    }
}
