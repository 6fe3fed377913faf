using ValdaLor.Forms;

namespace LorreRix.Financial
{
    /// <summary>
    /// The kinds that cost documents choose from.
    /// </summary>
    public partial class CostTypeListForm : RecordListForm
    {
        public CostTypeListForm()
        {
            InitializeComponent();

            TableName = "CostType";
            Fields.Add(new RecordField("Name", "نوع هزینه", RecordFieldKind.Text, true));
        }
    }
}
