using System;
using System.Diagnostics;
using System.IO;
using Common;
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
    /// Each test class starts from that new database, so the rows of one class do not meet another's.
    /// </summary>
    internal static class TestDatabase
    {
        private static readonly string Made;
        private static Type testClass;

        static TestDatabase()
        {
            AppSetup.DataFolder = Path.Combine(Path.GetTempPath(), "LorreRix.Tests." + Guid.NewGuid().ToString("N"));
            User.CurrentUser = new User { ID = 1, UserName = "admin" };
            Utils.DisplayData = new DisplayInfo();
            Utils.DisplayData.Read();
            Made = Path.Combine(AppSetup.DataFolder, "made.mdb");
            File.Copy(Path.Combine(AppSetup.DataFolder, AppSetup.DatabaseFile), Made);
        }

        public static void Init()
        {
            Type caller = new StackFrame(1).GetMethod().DeclaringType;
            if (caller == testClass)
                return;
            if (testClass != null)
            {
                DatabaseHelper.Connection.Close();
                File.Copy(Made, Path.Combine(AppSetup.DataFolder, AppSetup.DatabaseFile), true);
                User.CurrentUser = new User { ID = 1, UserName = "admin" };
                Utils.DisplayData = new DisplayInfo();
                Utils.DisplayData.Read();
            }
            testClass = caller;
        }
    }
}
