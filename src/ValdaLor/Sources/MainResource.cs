namespace ValdaLor.Sources
{
    /// <summary>
    /// The program's bundled font files. Their data is not part of this source; the placeholders
    /// are empty, so the installed fonts of the same names are used.
    /// </summary>
    internal static class MainResource
    {
        public static byte[] B_Yekan = new byte[0];
        public static byte[] B_Yekan_En = new byte[0];
        public static byte[] B_Koodak = new byte[0];
    }
}
