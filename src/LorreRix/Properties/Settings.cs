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
    }
}
