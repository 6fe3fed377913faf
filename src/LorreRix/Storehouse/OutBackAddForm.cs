using ValdaLor.Code;

namespace LorreRix.Storehouse
{
    /// <summary>
    /// Adds or edits a document of goods returned out of a store (OutgType 4, -1).
    /// </summary>
    public partial class OutBackAddForm : StoreDocAddForm
    {
        public OutBackAddForm(int id, int factorId, string tag) : base(id, factorId, tag, DocTypes.OutBack, StoreData.OutBack)
        {
            InitializeComponent();
        }
    }
}
