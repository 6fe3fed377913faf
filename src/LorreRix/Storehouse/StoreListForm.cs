using ValdaLor.Forms;

namespace LorreRix.Storehouse
{
    /// <summary>
    /// The stores that storehouse documents name.
    /// </summary>
    public partial class StoreListForm : RecordListForm
    {
        public StoreListForm()
        {
            InitializeComponent();

            TableName = "Warehouse";
            Fields.Add(new RecordField("Name", "نام انبار", RecordFieldKind.Text, true));
            // Name is the shown and required field. WorkID is given 0 and has no caption.
            Fields.Add(new RecordField("WorkID", 0));
        }
    }
}
