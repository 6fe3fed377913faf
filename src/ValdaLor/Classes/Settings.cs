namespace ValdaLor.Classes
{
    public static class Settings
    {
        /// <summary>
        /// The program's name, as its executable is named.
        /// </summary>
        public static string ApplicationName
        {
            get { return Config.AppSetup.DecodedValue01; }
        }
    }
}
