using System;
using System.IO;
using System.Xml;

namespace LorreRix.Properties
{
    internal sealed class Settings
    {
        public static Settings Default { get; } = new Settings();

        /// <summary>
        /// The folder where the program keeps its files.
        /// </summary>
        public string AppDir
        {
            get { return Config.AppSetup.AppPath; }
        }

        /// <summary>
        /// Where the update client reads the version file: the value of the appSettings key
        /// "UpdateAddress" in the program's .config file, empty when there is none.
        /// </summary>
        public string UpdateAddress { get; set; } = ReadAppSetting("UpdateAddress");

        private static string ReadAppSetting(string key)
        {
            try
            {
                string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                if (!File.Exists(file))
                    return "";
                XmlDocument document = new XmlDocument();
                document.Load(file);
                XmlElement node = (XmlElement)document.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");
                return node == null ? "" : node.GetAttribute("value");
            }
            catch
            {
                return "";
            }
        }
    }
}
