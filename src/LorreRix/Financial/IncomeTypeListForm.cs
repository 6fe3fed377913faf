using ValdaLor.Forms;

namespace LorreRix.Financial
{
    /// <summary>
    /// The kinds that income documents choose from.
    /// </summary>
    public partial class IncomeTypeListForm : RecordListForm
    {
        public IncomeTypeListForm()
        {
            InitializeComponent();

            TableName = "IncomeType";
            Fields.Add(new RecordField("Name", "نوع درآمد", RecordFieldKind.Text, true));
        }
    }
}
