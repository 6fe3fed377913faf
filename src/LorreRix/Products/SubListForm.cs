using ValdaLor.Forms;

namespace LorreRix.Products
{
    /// <summary>
    /// The sub-groups of the product groups.
    /// </summary>
    public partial class SubListForm : RecordListForm
    {
        public SubListForm()
        {
            InitializeComponent();

            TableName = "ProductSubGroup";
            Fields.Add(new RecordField("Name", "نام زیر گروه", RecordFieldKind.Text, true));
            // GroupID stores the ProductGroup ID, picked from the group names sorted by name.
            Fields.Add(new RecordField("GroupID", "گروه", RecordFieldKind.Lookup, true) { LookupQuery = "SELECT ID, Name FROM ProductGroup ORDER BY Name" });
        }
    }
}
