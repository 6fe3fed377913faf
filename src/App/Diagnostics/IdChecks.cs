namespace App.Diagnostics
{
    /// <summary>
    /// Ids are counter values from 1, so only a positive one names a row; LoadSubscriptions
    /// likewise reads 0 as "no id".
    /// </summary>
    public static class IdChecks
    {
        public static bool IsPageIdValid(int id)
        {
            return id > 0;
        }

        public static bool IsSubIdValid(int id)
        {
            return id > 0;
        }
    }
}
