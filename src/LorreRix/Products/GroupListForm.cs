using ValdaLor.Forms;

namespace LorreRix.Products
{
    /// <summary>
    /// The groups that products are put in.
    /// </summary>
    public partial class GroupListForm : RecordListForm
    {
        public GroupListForm()
        {
            InitializeComponent();

            TableName = "ProductGroup";
            Fields.Add(new RecordField("Name", "نام گروه", RecordFieldKind.Text, true));
        }
    }
}
