namespace DateTranslation
{
    /// <summary>
    /// The hash behind the compiler's switch on strings (32-bit FNV-1a over the characters), as
    /// DateTranslator's decompiled switches expect it. A null string hashes to 0.
    /// </summary>
    internal static class StringHasher
    {
        public static uint ComputeStringHash(string s)
        {
            uint hash = 0;
            if (s != null)
            {
                hash = 2166136261U;
                for (int i = 0; i < s.Length; i++)
                {
                    hash = (s[i] ^ hash) * 16777619U;
                }
            }
            return hash;
        }
    }
}
