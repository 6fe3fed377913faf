namespace LorreRix.Evidence
{
    public class SellCheckListForm : CheckListForm
    {
        public SellCheckListForm(int id, string table) : base(id, table, "چک های دریافتی", "2, 4, 6, 8, 10, 12, 14, 15")
        {
        }
    }
}
