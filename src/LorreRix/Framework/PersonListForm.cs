using ValdaLor.Forms;

namespace LorreRix.Framework
{
    /// <summary>
    /// The persons that invoices and financial documents name, each in a group of PersonGroupListForm.
    /// </summary>
    public partial class PersonListForm : RecordListForm
    {
        public PersonListForm()
        {
            InitializeComponent();

            TableName = "cusPerslist";
            KeyColumn = "cusID";
            // Name is the only field given the extra true argument.
            Fields.Add(new RecordField("cusName", "نام", RecordFieldKind.Text, true));
            Fields.Add(new RecordField("cusFamily", "نام خانوادگی", RecordFieldKind.Text));
            // The group is picked from PersonGroup rows by ID, listed by name.
            Fields.Add(new RecordField("cusGroupID", "گروه", RecordFieldKind.Lookup) { LookupQuery = "SELECT ID, Name FROM PersonGroup ORDER BY Name" });
            Fields.Add(new RecordField("cusTel", "تلفن", RecordFieldKind.Text));
            Fields.Add(new RecordField("cusMob", "موبایل", RecordFieldKind.Text));
            Fields.Add(new RecordField("cusAddress", "آدرس", RecordFieldKind.Memo));
            // These three fields take a value in place of a caption and kind.
            Fields.Add(new RecordField("cusIsActiv", 1));
            Fields.Add(new RecordField("cusCreAmo", 0.0));
            Fields.Add(new RecordField("cusDebAmo", 0.0));
        }
    }
}
