using System.Windows.Forms;
using LorreRix.Storehouse;

namespace LorreRix.Manufacturing
{
    /// <summary>
    /// The manufacture runs: each made a quantity of a formula's product in a store.
    /// </summary>
    public partial class ManufactureListForm : StoreListBaseForm
    {
        public ManufactureListForm()
        {
            InitializeComponent();
            // Name is only set inside InitializeComponent, so this call must come after it.
            SetAccessTag(Name);
            // Seven fields for six columns, with ID given twice. The LEFT JOINs keep a run whose
            // formula, product or store row is gone, showing a blank name.
            listQuery = "SELECT Manufacture.ID, Manufacture.ID, Manufacture.[Date], Product.Name, Manufacture.Qty, Warehouse.Name, Manufacture.Description " +
                "FROM ((Manufacture LEFT JOIN Formula ON Manufacture.FormulaID = Formula.ID) LEFT JOIN Product ON Formula.ProductID = Product.ID) " +
                "LEFT JOIN Warehouse ON Manufacture.StoreID = Warehouse.ID ORDER BY Manufacture.[Date] DESC, Manufacture.ID DESC";
        }

        protected override Form CreateAddForm(int id)
        {
            return new ManufactureAddForm(id);
        }

        protected override void DeleteRecord(int id)
        {
            ManufactureAddForm.Delete(id);
        }
    }
}
