using ValdaLor.Forms;

namespace LorreRix.Evidence
{
    /// <summary>
    /// The dealings: a title on a date with a person, for a price.
    /// </summary>
    public partial class DealingListForm : RecordListForm
    {
        public DealingListForm()
        {
            InitializeComponent();

            // Each field maps a Dealing column to its caption and editor kind.
            TableName = "Dealing";
            Fields.Add(new RecordField("Date", "تاریخ", RecordFieldKind.Date));
            Fields.Add(new RecordField("Title", "عنوان", RecordFieldKind.Text, true));
            // The person list includes inactive people, ordered by name then family.
            Fields.Add(new RecordField("PersonID", "شخص", RecordFieldKind.Lookup) { LookupQuery = "SELECT cusID, cusName, cusFamily FROM cusPerslist ORDER BY cusName, cusFamily" });
            Fields.Add(new RecordField("Price", "مبلغ (تومان)", RecordFieldKind.Number));
            Fields.Add(new RecordField("Description", "توضیحات", RecordFieldKind.Memo));
        }
    }
}
