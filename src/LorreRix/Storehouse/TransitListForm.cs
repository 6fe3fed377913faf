using ValdaLor.Forms;

namespace LorreRix.Storehouse
{
    /// <summary>
    /// The transits: a carriage on a date, by a person, for a price.
    /// </summary>
    public partial class TransitListForm : RecordListForm
    {
        public TransitListForm()
        {
            InitializeComponent();

            TableName = "Transit";
            Fields.Add(new RecordField("Date", "تاریخ", RecordFieldKind.Date));
            Fields.Add(new RecordField("Title", "عنوان", RecordFieldKind.Text, true));
            // The field stores cusID. The person is chosen by name and family.
            Fields.Add(new RecordField("PersonID", "شخص", RecordFieldKind.Lookup) { LookupQuery = "SELECT cusID, cusName, cusFamily FROM cusPerslist ORDER BY cusName, cusFamily" });
            // The caption gives the unit as toman.
            Fields.Add(new RecordField("Price", "مبلغ (تومان)", RecordFieldKind.Number));
            Fields.Add(new RecordField("Description", "توضیحات", RecordFieldKind.Memo));
        }
    }
}
