using System;
using System.IO;

namespace Config
{
    /// <summary>
    /// Where the database, its backups and attachments lie, and the product's number.
    /// </summary>
    internal static partial class AppSetup
    {
        public static string AppPath
        {
            get { return InstallDirectory ?? AppDomain.CurrentDomain.BaseDirectory; }
            set { InstallDirectory = value; }
        }

        public static string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
        public static string DatabaseFile = "LorreRix.mdb";
        public static string RemoteDataFolder = "Data";
        public static string RemoteDatabaseFile = "LorreRix.mdb";
        public static string LocalBackupFolder = "Local";
        public static string RemoteBackupFolder = "Remote";
        public static string AttachmentsFolder = "";
        public static bool SkipRemoteCheck;

        /// <summary>
        /// The number of the product in use, as the vendor's services know it.
        /// </summary>
        public static string ProductID
        {
            get { return ((int)SelectedSoftware).ToString(); }
        }
    }
}
