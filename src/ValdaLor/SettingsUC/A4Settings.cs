using ValdaLor.Code;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// The A4 sheet: fonts 0 to 4 and LogoSizeA4.
    /// </summary>
    public class A4Settings : PrintPageSettings
    {
        public A4Settings()
        {
            Name = "A4Settings";
        }

        /// <summary>
        /// Index 0 picks this sheet; A5Settings uses 1. The summary ties it to fonts 0 to 4.
        /// </summary>
        protected override int Sheet
        {
            get { return 0; }
        }

        protected override string GetLogoSize(DisplayInfo info)
        {
            return info.LogoSizeA4;
        }

        protected override void SetLogoSize(DisplayInfo info, string value)
        {
            info.LogoSizeA4 = value;
        }
    }
}
