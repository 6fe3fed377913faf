using ValdaLor.Code;

namespace LorreRix.Factor
{
    /// <summary>
    /// Adds or edits one فاکتور برگشت از خرید.
    /// </summary>
    public class BackAddForm : FactorAddForm
    {
        public BackAddForm(int id, string tag) : base(DocTypes.BackFactor, id, tag, "فاکتور برگشت از خرید")
        {
        }
    }
}
