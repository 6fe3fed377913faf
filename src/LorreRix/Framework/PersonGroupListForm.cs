using ValdaLor.Forms;

namespace LorreRix.Framework
{
    /// <summary>
    /// The groups that persons are put in.
    /// </summary>
    public partial class PersonGroupListForm : RecordListForm
    {
        public PersonGroupListForm()
        {
            InitializeComponent();

            TableName = "PersonGroup";
            Fields.Add(new RecordField("Name", "نام گروه", RecordFieldKind.Text, true));
        }
    }
}
