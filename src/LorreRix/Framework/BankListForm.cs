using ValdaLor.Forms;

namespace LorreRix.Framework
{
    /// <summary>
    /// The banks that accounts, cheque books and cheques name.
    /// </summary>
    public partial class BankListForm : RecordListForm
    {
        public BankListForm()
        {
            InitializeComponent();

            TableName = "Bank";
            Fields.Add(new RecordField("BankName", "نام بانک", RecordFieldKind.Text, true));
        }
    }
}
