namespace LorreRix.Storehouse
{
    using ValdaLor.Forms;
    using System;

    public partial class ExitAddFastForm : LocalForm
    {
        /// <summary>
        /// Plain ordinal equality with the text box, so a differing case or surrounding spaces
        /// gives no match, and an empty box matches only an empty Code.
        /// </summary>
        private bool MatchesCode1(ExitAddFastForm.StockItem a)
        { return (a.Code == this.YDbr9ePZJQ.Text); }

        private bool MatchesCode2(ExitAddFastForm.StockItem a)
        { return (a.Code == this.YDbr9ePZJQ.Text); }

        private bool MatchesSpecification1(ExitAddFastForm.StockItem a)
        { return (a.Specification == this.YDbr9ePZJQ.Text); }

        private bool MatchesSpecification2(ExitAddFastForm.StockItem a)
        { return (a.Specification == this.YDbr9ePZJQ.Text); }

        private bool MatchesCode3(ExitAddFastForm.StockItem a)
        { return (a.Code == this.YDbr9ePZJQ.Text); }

        private bool MatchesCode4(ExitAddFastForm.StockItem a)
        { return (a.Code == this.YDbr9ePZJQ.Text); }

        private bool MatchesSpecification3(ExitAddFastForm.StockItem a)
        { return (a.Specification == this.YDbr9ePZJQ.Text); }

        private bool MatchesSpecification4(ExitAddFastForm.StockItem a)
        { return (a.Specification == this.YDbr9ePZJQ.Text); }

        private bool MatchesCategory(ExitAddFastForm.StockItem a)
        { return (a.Category == this.gLSrGmDokN.Text); }

        /// <summary>
        /// A struct, so changing a copy taken from a list leaves the stored item as it was.
        /// </summary>
        private struct StockItem
        {
            public int Id;
            public string Name;
            public string Category;
            public string Code;
            public string Specification;
            public string Unit;
            public string Location;
            public int Quantity;
            public double Price;
            public string Remark;
            public string Supplier;

            /// <summary>
            /// Returns Name, so a list or combo box holding items shows only the name.
            /// </summary>
            public override string ToString()
            { return this.Name; }
        }

        [Serializable]
        private sealed class ItemComparer
        {
            /// <summary>
            /// Not assigned here; any code that sorts with it must check it for null first.
            /// </summary>
            public static Comparison<ExitAddFastForm.StockItem> SortComparison;
            public static readonly ExitAddFastForm.ItemComparer Instance = new ExitAddFastForm.ItemComparer();

            public ItemComparer()
            {
            }

            /// <summary>
            /// Sorts ascending by Quantity, so the item with the least stock comes first; items
            /// with equal quantities keep no set order under List.Sort.
            /// </summary>
            internal int CompareByQuantity(ExitAddFastForm.StockItem x, ExitAddFastForm.StockItem y)
            { return x.Quantity.CompareTo(y.Quantity); }
        }

        private sealed class IdFilter
        {
            /// <summary>
            /// Must be set before MatchesId is used; a new IdFilter holds 0 and so matches only
            /// items whose Id is 0.
            /// </summary>
            public int targetId;

            public IdFilter()
            {
            }

            internal bool MatchesId(ExitAddFastForm.StockItem n)
            { return (n.Id == this.targetId); }
        }

        private struct StockDetails
        {
            public string Batch;
            public string Origin;
            public string Grade;
            public string Note;
            public string Label;
        }
    }
}
