using ValdaLor.Classes;
using ValdaLor.Code;

namespace LorreRix.Factor
{
    /// <summary>
    /// Quick sale: a sell invoice entered in one window, which stays open for the next sale.
    /// </summary>
    public class SellAddQuickForm : FactorAddForm
    {
        public SellAddQuickForm() : base(DocTypes.SellFactor, 0, "", "فروش سریع")
        {
        }

        /// <summary>
        /// The add right of the sell invoice list (its tag as FactorListForm builds it).
        /// </summary>
        internal static bool CanAdd()
        {
            return UserAccess.GetFromTag(Strings.StringTable.aoCfdEPgSSX(-1695134223 ^ -1695083809) + Strings.StringTable.aoCfdEPgSSX(-750475257 ^ -749850271)).HasAccess(AccessRules.Add, true);
        }

        protected override bool Saving()
        {
            return CanAdd();
        }

        protected override void Saved()
        {
            Clear();
        }
    }
}
