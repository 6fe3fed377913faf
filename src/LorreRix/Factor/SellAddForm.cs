using ValdaLor.Code;

namespace LorreRix.Factor
{
    /// <summary>
    /// Adds or edits one فاکتور فروش.
    /// </summary>
    public class SellAddForm : FactorAddForm
    {
        public SellAddForm(int id, string tag) : base(DocTypes.SellFactor, id, tag, "فاکتور فروش")
        {
        }
    }
}
