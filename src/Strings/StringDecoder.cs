// Stand-in for the program's hidden string decoder. The original text was kept encrypted and
// is not part of this source; Decode returns a placeholder built from the key alone.
namespace Strings
{
    internal static class StringDecoder
    {
        public static string Decode(int id)
        {
            return StringTable.Get(id);
        }
    }
}
