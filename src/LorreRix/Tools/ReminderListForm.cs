using ValdaLor.Forms;

namespace LorreRix.Tools
{
    /// <summary>
    /// The reminders; MainForm opens ReminderForm at the start while one is kept.
    /// </summary>
    public partial class ReminderListForm : RecordListForm
    {
        public ReminderListForm()
        {
            InitializeComponent();

            TableName = "Reminder";
            Fields.Add(new RecordField("Date", "تاریخ", RecordFieldKind.Date));
            Fields.Add(new RecordField("Title", "عنوان", RecordFieldKind.Text, true));
            Fields.Add(new RecordField("Description", "توضیحات", RecordFieldKind.Memo));
        }
    }
}
