using ValdaLor.Forms;

namespace LorreRix.Framework
{
    /// <summary>
    /// The card terminals as records, each paying into a bank account.
    /// </summary>
    public partial class PosListForm : RecordListForm
    {
        public PosListForm()
        {
            InitializeComponent();

            TableName = "PosDevice";
            Fields.Add(new RecordField("Name", "نام", RecordFieldKind.Text, true));
            Fields.Add(new RecordField("BankAccountID", "حساب بانکی", RecordFieldKind.Lookup) { LookupQuery = "SELECT ID, Title, AccountNumber FROM BankAccount ORDER BY Title" });
        }
    }
}
