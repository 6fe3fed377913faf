using ValdaLor.Code;

namespace LorreRix.Factor
{
    /// <summary>
    /// Fast sale: a sell invoice paid in full as entered, the window staying open for the next.
    /// </summary>
    public class SellAddFastForm : FactorAddForm
    {
        public SellAddFastForm() : base(DocTypes.SellFactor, 0, "", "فروش فوری")
        {
        }

        protected override bool Saving()
        {
            if (!SellAddQuickForm.CanAdd())
                return false;
            if (payTextBox.Text.Trim() == "")
                payTextBox.Text = Payable().ToString();
            return true;
        }

        protected override void Saved()
        {
            Clear();
        }
    }
}
