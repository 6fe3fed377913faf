namespace App.Diagnostics
{
    /// <summary>
    /// The sort a list search asks for: up to two fields, each ascending or not. A null Sort1
    /// leaves the list's own order.
    /// </summary>
    public class SearchFilter
    {
        public string Sort1;
        public string Sort2;
        public bool SortAsc1;
        public bool SortAsc2;
    }
}
