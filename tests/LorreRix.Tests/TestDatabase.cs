using System;
using System.IO;
using Config;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorreRix.Tests
{
    /// <summary>
    /// Points the program at a database of its own in a new folder, which DatabaseHelper creates
    /// from Schema.sql as it does at the program's first start, with the administrator signed in.
    /// </summary>
    internal static class TestDatabase
    {
        static TestDatabase()
        {
            AppSetup.DataFolder = Path.Combine(Path.GetTempPath(), "LorreRix.Tests." + Guid.NewGuid().ToString("N"));
            User.CurrentUser = new User { ID = 1, UserName = "admin" };
            Utils.DisplayData = new DisplayInfo();
            Utils.DisplayData.Read();
        }

        public static void Init()
        {
        }
    }
}
