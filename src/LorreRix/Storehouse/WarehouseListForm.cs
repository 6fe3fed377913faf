using System.Windows.Forms;
using ValdaLor.Code;

namespace LorreRix.Storehouse
{
    /// <summary>
    /// The storehouse documents of one kind (enter, exit, return in, return out), each added or
    /// edited in the kind's add dialog.
    /// </summary>
    public partial class WarehouseListForm : StoreListBaseForm
    {
        DocTypes docType;
        /// <summary>
        /// This is the Doc.OutgTypeID the list shows, bound into listQuery by QueryValues.
        /// </summary>
        int outgTypeId;

        public WarehouseListForm(DocTypes docType)
        {
            InitializeComponent();
            this.docType = docType;
            // Each kind has its own window key (the one its MainForm handler passes), title and
            // rights.
            switch (docType)
            {
                case DocTypes.Enter:
                    Name = Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815714514);
                    Text = "رسیدهای ورود به انبار";
                    Icon = Properties.Resources.down_48;
                    outgTypeId = StoreData.Enter;
                    SetAccessTag(Strings.StringDecoder.Decode(unchecked(-1182281814 + -1661086953) ^ 1451753161));
                    break;
                case DocTypes.Exit:
                    Name = Strings.StringTable.aoCfdEPgSSX(unchecked(-613732298 - 1630197757) ^ 2051473607);
                    Text = "حواله های خروج از انبار";
                    Icon = Properties.Resources.up_48;
                    outgTypeId = StoreData.Exit;
                    SetAccessTag(Strings.StringDecoder.Decode(423652133 ^ 423769859));
                    break;
                case DocTypes.InBack:
                    Name = Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216675422);
                    Text = "برگشت به انبار";
                    Icon = Properties.Resources.down_48;
                    outgTypeId = StoreData.InBack;
                    // The two return kinds use their window Name as the rights tag. Enter and Exit
                    // use separate tag strings.
                    SetAccessTag(Name);
                    break;
                default:
                    Name = Strings.StringTable.aoCfdEPgSSX(-1260522911 ^ -1261132479);
                    Text = "برگشت از انبار";
                    Icon = Properties.Resources.up_48;
                    outgTypeId = StoreData.OutBack;
                    SetAccessTag(Name);
                    break;
            }
            // One query serves every kind, and the kind is bound through QueryValues. Doc.Id
            // becomes the Tag, Doc.No is shown as the number, and RefCode fills the invoice number
            // column.
            listQuery = "SELECT Doc.Id, Doc.[No], Doc.[Date], Warehouse.Name, Doc.Agent, Doc.RefCode FROM Doc LEFT JOIN Warehouse ON Doc.StockID = Warehouse.ID WHERE Doc.OutgTypeID = ? ORDER BY Doc.[Date] DESC, Doc.[No] DESC";
        }

        protected override object[] QueryValues()
        {
            return new object[] { outgTypeId };
        }

        protected override Form CreateAddForm(int id)
        {
            switch (docType)
            {
                case DocTypes.Enter:
                    // Documents opened from this list get factorId 0, so a new one starts empty
                    // rather than from an invoice. The list's Name is passed as the document's
                    // tag.
                    return new EnterAddForm(id, 0, Name);
                case DocTypes.Exit:
                    return new ExitAddForm(id, 0, Name);
                case DocTypes.InBack:
                    return new InBackAddForm(id, 0, Name);
                default:
                    return new OutBackAddForm(id, 0, Name);
            }
        }

        protected override void DeleteRecord(int id)
        {
            StoreData.DeleteDoc(id);
        }
    }
}
