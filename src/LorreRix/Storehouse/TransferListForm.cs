using System.Windows.Forms;

namespace LorreRix.Storehouse
{
    /// <summary>
    /// The transfers of goods from one store to another.
    /// </summary>
    public partial class TransferListForm : StoreListBaseForm
    {
        public TransferListForm()
        {
            InitializeComponent();
            // The rights for this list are those of the window's Name.
            SetAccessTag(Name);
            // Transfer.ID is selected twice: the first copy becomes the row's Tag and the second
            // fills the number column. The LEFT JOINs keep a transfer whose store no longer
            // exists, with an empty store name.
            listQuery = "SELECT Transfer.ID, Transfer.ID, Transfer.[Date], FromStore.Name, ToStore.Name, Transfer.Description " +
                "FROM (Transfer LEFT JOIN Warehouse AS FromStore ON Transfer.FromStoreID = FromStore.ID) LEFT JOIN Warehouse AS ToStore ON Transfer.ToStoreID = ToStore.ID " +
                "ORDER BY Transfer.[Date] DESC, Transfer.ID DESC";
        }

        protected override Form CreateAddForm(int id)
        {
            return new TransferAddForm(id);
        }

        protected override void DeleteRecord(int id)
        {
            TransferAddForm.Delete(id);
        }
    }
}
