using System.Windows.Forms;
using LorreRix.Storehouse;

namespace LorreRix.Manufacturing
{
    /// <summary>
    /// The formulas: a product and the products (with their quantities) it is made of.
    /// </summary>
    public partial class FormulaListForm : StoreListBaseForm
    {
        public FormulaListForm()
        {
            InitializeComponent();
            // Name is set in InitializeComponent, so this call must come after it.
            SetAccessTag(Name);
            listQuery = "SELECT Formula.ID, Formula.ID, Product.Name, Formula.Title FROM Formula LEFT JOIN Product ON Formula.ProductID = Product.ID ORDER BY Formula.ID";
        }

        protected override Form CreateAddForm(int id)
        {
            return new FormulaAddForm(id);
        }

        protected override void DeleteRecord(int id)
        {
            // Rows are deleted before the formula so that none is left pointing at a removed ID.
            StoreData.Run("DELETE FROM FormulaRow WHERE FormulaID = ?", id);
            StoreData.Run("DELETE FROM Formula WHERE ID = ?", id);
        }
    }
}
