using ValdaLor.Code;

namespace LorreRix.Storehouse
{
    /// <summary>
    /// Adds or edits a document of goods leaving a store (OutgType 2, -1).
    /// </summary>
    public partial class ExitAddForm : StoreDocAddForm
    {
        public ExitAddForm(int id, int factorId, string tag) : base(id, factorId, tag, DocTypes.Exit, StoreData.Exit)
        {
            InitializeComponent();
        }
    }
}
