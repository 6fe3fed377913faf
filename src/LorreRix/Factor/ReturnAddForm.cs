using ValdaLor.Code;

namespace LorreRix.Factor
{
    /// <summary>
    /// Adds or edits one فاکتور برگشت از فروش.
    /// </summary>
    public class ReturnAddForm : FactorAddForm
    {
        public ReturnAddForm(int id, string tag) : base(DocTypes.ReturnFactor, id, tag, "فاکتور برگشت از فروش")
        {
        }
    }
}
