using ValdaLor.Forms;

namespace LorreRix.Framework
{
    /// <summary>
    /// The bank accounts, each at a bank of BankListForm.
    /// </summary>
    public partial class AllBankListForm : RecordListForm
    {
        public AllBankListForm()
        {
            InitializeComponent();

            TableName = "BankAccount";
            Fields.Add(new RecordField("Title", "عنوان", RecordFieldKind.Text, true));
            // The lookup stores the bank's ID in BankID and lists the banks by name.
            Fields.Add(new RecordField("BankID", "بانک", RecordFieldKind.Lookup, true) { LookupQuery = "SELECT ID, BankName FROM Bank ORDER BY BankName" });
            Fields.Add(new RecordField("AccountNumber", "شماره حساب", RecordFieldKind.Text, true));
        }
    }
}
