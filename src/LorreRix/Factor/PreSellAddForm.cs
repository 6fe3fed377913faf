using ValdaLor.Code;

namespace LorreRix.Factor
{
    /// <summary>
    /// Adds or edits one پیش فاکتور فروش.
    /// </summary>
    public class PreSellAddForm : FactorAddForm
    {
        public PreSellAddForm(int id, string tag) : base(DocTypes.PreSellFactor, id, tag, "پیش فاکتور فروش")
        {
        }
    }
}
