// Stand-in for the program's hidden string table. The original text was kept encrypted and is
// not part of this source; every accessor returns a placeholder built from the key alone.
namespace Strings
{
    internal static class StringTable
    {
        public static string Get(int id)
        {
            return "#" + id;
        }

        public static string aoCfdEPgSSX(int id)
        {
            return Get(id);
        }

        public static string Getstr(int id)
        {
            return Get(id);
        }

        public static string GetString(int id)
        {
            return Get(id);
        }

        public static string vxVnrlusjeD(int id)
        {
            return Get(id);
        }
    }
}
