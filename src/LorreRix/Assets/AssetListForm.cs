using ValdaLor.Forms;

namespace LorreRix.Assets
{
    /// <summary>
    /// The assets with the date and price they were had for.
    /// </summary>
    public partial class AssetListForm : RecordListForm
    {
        public AssetListForm()
        {
            InitializeComponent();

            TableName = "Asset";
            Fields.Add(new RecordField("Name", "نام دارایی", RecordFieldKind.Text, true));
            Fields.Add(new RecordField("Date", "تاریخ", RecordFieldKind.Date));
            Fields.Add(new RecordField("Price", "مبلغ (تومان)", RecordFieldKind.Number));
            Fields.Add(new RecordField("Description", "توضیحات", RecordFieldKind.Memo));
        }
    }
}
