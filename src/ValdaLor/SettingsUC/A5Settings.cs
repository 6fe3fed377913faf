using ValdaLor.Code;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// The A5 sheet: fonts 5 to 9 and LogoSizeA5.
    /// </summary>
    public class A5Settings : PrintPageSettings
    {
        public A5Settings()
        {
            Name = "A5Settings";
        }

        /// <summary>
        /// Index 1 picks this sheet; A4Settings uses 0. The summary ties it to fonts 5 to 9.
        /// </summary>
        protected override int Sheet
        {
            get { return 1; }
        }

        protected override string GetLogoSize(DisplayInfo info)
        {
            return info.LogoSizeA5;
        }

        protected override void SetLogoSize(DisplayInfo info, string value)
        {
            info.LogoSizeA5 = value;
        }
    }
}
