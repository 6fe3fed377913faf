using ValdaLor.Code;

namespace LorreRix.Storehouse
{
    /// <summary>
    /// Adds or edits a document of goods entering a store (OutgType 1, +1).
    /// </summary>
    public partial class EnterAddForm : StoreDocAddForm
    {
        public EnterAddForm(int id, int factorId, string tag) : base(id, factorId, tag, DocTypes.Enter, StoreData.Enter)
        {
            InitializeComponent();
        }
    }
}
