namespace LorreRix.Products
{
    public partial class ProductAddForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Value type, so each copy holds its own Id and Name. ToString returns Name, so a list or
        /// combo box showing these records displays the name, and shows nothing when Name is null.
        /// </summary>
        private struct ProductRecord
        {
            public int Id;
            public string Name;
            public override string ToString()
            {
                return Name;
            }
        }
        private sealed class ProductIdFilter
        {
            public int TargetId;
            /// <summary>
            /// True only when Id equals TargetId; set TargetId before passing Matches as a
            /// predicate.
            /// </summary>
            internal bool Matches(ProductAddForm.ProductRecord x)
            {
                return x.Id == TargetId;
            }
        }
        private sealed class IdMatcher
        {
            public int TargetId;
            internal bool Matches(ProductAddForm.ProductRecord n)
            {
                return n.Id == TargetId;
            }
            /// <summary>
            /// Same test as Matches; all three methods give the same result for one TargetId.
            /// </summary>
            internal bool MatchesOther(ProductAddForm.ProductRecord n)
            {
                return n.Id == TargetId;
            }
            internal bool MatchesAgain(ProductAddForm.ProductRecord n)
            {
                return n.Id == TargetId;
            }
        }
    }
}
