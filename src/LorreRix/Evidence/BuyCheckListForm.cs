namespace LorreRix.Evidence
{
    public class BuyCheckListForm : CheckListForm
    {
        public BuyCheckListForm(int id, string table) : base(id, table, "چک های پرداختی", "1, 3, 5, 7, 9, 11, 13")
        {
        }
    }
}
