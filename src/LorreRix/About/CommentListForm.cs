using ValdaLor.Forms;

namespace LorreRix.About
{
    /// <summary>
    /// The comments written on a date with a title.
    /// </summary>
    public partial class CommentListForm : RecordListForm
    {
        public CommentListForm()
        {
            InitializeComponent();

            TableName = "Comment";
            Fields.Add(new RecordField("Date", "تاریخ", RecordFieldKind.Date));
            Fields.Add(new RecordField("Title", "عنوان", RecordFieldKind.Text, true));
            Fields.Add(new RecordField("Description", "توضیحات", RecordFieldKind.Memo));
        }
    }
}
