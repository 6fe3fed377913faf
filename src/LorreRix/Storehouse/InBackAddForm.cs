using ValdaLor.Code;

namespace LorreRix.Storehouse
{
    /// <summary>
    /// Adds or edits a document of goods returned into a store (OutgType 3, +1).
    /// </summary>
    public partial class InBackAddForm : StoreDocAddForm
    {
        public InBackAddForm(int id, int factorId, string tag) : base(id, factorId, tag, DocTypes.InBack, StoreData.InBack)
        {
            InitializeComponent();
        }
    }
}
