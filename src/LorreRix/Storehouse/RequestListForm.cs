using System.Windows.Forms;

namespace LorreRix.Storehouse
{
    /// <summary>
    /// The product requests: who asked for which products and how many.
    /// </summary>
    public partial class RequestListForm : StoreListBaseForm
    {
        public RequestListForm()
        {
            InitializeComponent();
            SetAccessTag(Name);
            // Request.ID is selected twice, one column more than the list shows; the LEFT JOIN
            // keeps requests whose person no longer exists.
            listQuery = "SELECT Request.ID, Request.ID, Request.[Date], cusPerslist.cusName, cusPerslist.cusFamily, Request.Description " +
                "FROM Request LEFT JOIN cusPerslist ON Request.PersonID = cusPerslist.cusID ORDER BY Request.[Date] DESC, Request.ID DESC";
        }

        protected override Form CreateAddForm(int id)
        {
            return new RequestAddForm(id);
        }

        protected override void DeleteRecord(int id)
        {
            // Rows go before their request, so none is left pointing to a deleted header.
            StoreData.Run("DELETE FROM RequestRow WHERE RequestID = ?", id);
            StoreData.Run("DELETE FROM Request WHERE ID = ?", id);
        }
    }
}
