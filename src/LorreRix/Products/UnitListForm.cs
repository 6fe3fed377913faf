using ValdaLor.Forms;

namespace LorreRix.Products
{
    /// <summary>
    /// The units that products are counted in; a unit may name the unit it is part of.
    /// </summary>
    public partial class UnitListForm : RecordListForm
    {
        public UnitListForm()
        {
            InitializeComponent();

            TableName = "Unit";
            Fields.Add(new RecordField("Name", "نام واحد", RecordFieldKind.Text, true));
            Fields.Add(new RecordField("UnitID", "واحد اصلی", RecordFieldKind.Lookup) { LookupQuery = "SELECT ID, Name FROM Unit ORDER BY Name" });
        }
    }
}
