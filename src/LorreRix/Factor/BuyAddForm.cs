using ValdaLor.Code;

namespace LorreRix.Factor
{
    /// <summary>
    /// Adds or edits one فاکتور خرید.
    /// </summary>
    public class BuyAddForm : FactorAddForm
    {
        public BuyAddForm(int id, string tag) : base(DocTypes.BuyFactor, id, tag, "فاکتور خرید")
        {
        }
    }
}
