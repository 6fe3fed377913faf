namespace LorreRix.Evidence
{
    public class BuyCheckListForm : CheckListForm
    {
        public BuyCheckListForm(int id, string table) : base(id, table, "چک های پرداختی", Types)
        {
        }

        /// <summary>The codes (Check.GetFinanceType) of this side's cheques.</summary>
        internal const string Types = "1, 3, 5, 7, 9, 11, 13";
    }
}
