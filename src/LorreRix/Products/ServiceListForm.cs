using ValdaLor.Forms;

namespace LorreRix.Products
{
    /// <summary>
    /// The services that are sold with their price.
    /// </summary>
    public partial class ServiceListForm : RecordListForm
    {
        public ServiceListForm()
        {
            InitializeComponent();

            TableName = "Service";
            Fields.Add(new RecordField("Name", "نام خدمت", RecordFieldKind.Text, true));
            Fields.Add(new RecordField("Price", "مبلغ (تومان)", RecordFieldKind.Number));
        }
    }
}
