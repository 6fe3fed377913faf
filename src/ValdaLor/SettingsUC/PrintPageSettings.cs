using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// Base of the A4, A5 and roll pages: the five fonts of the sheet (name, telephone, address,
    /// titles, table), and its logo size (Settings row 4), with the
    /// sample that MainSettingsForm.PrintMethod builds from them beside.
    /// </summary>
    public abstract class PrintPageSettings : SettingsPage
    {
        private readonly Button[] buttonFonts;
        private readonly TextBox textLogoSize;
        private readonly WebBrowser browserPreview = new WebBrowser();

        /// <summary>
        /// The sample last shown.
        /// </summary>
        public string PreviewHtml = "";

        protected PrintPageSettings()
        {
            buttonFonts = new Button[]
            {
                AddFont("قلم نام:"),
                AddFont("قلم تلفن:"),
                AddFont("قلم نشانی:"),
                AddFont("قلم عنوان ها:"),
                AddFont("قلم جدول:")
            };
            textLogoSize = AddText("اندازه لوگو:");
            browserPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            browserPreview.Location = new Point(12, 12);
            browserPreview.Name = "browserPreview";
            browserPreview.Size = new Size(420, 380);
            Controls.Add(browserPreview);
        }

        /// <summary>
        /// The page of MainSettingsForm.PrintMethod: 0 A4, 1 A5, 2 roll.
        /// </summary>
        protected abstract int Sheet { get; }

        protected int FirstFont
        {
            get { return Sheet * 5; }
        }

        protected abstract string GetLogoSize(DisplayInfo info);

        protected abstract void SetLogoSize(DisplayInfo info, string value);

        protected override void LoadValues(DisplayInfo info)
        {
            for (int i = 0; i < buttonFonts.Length; i++)
                SetFont(buttonFonts[i], info.Fonts[FirstFont + i]);
            textLogoSize.Text = GetLogoSize(info);
        }

        protected override void ApplyValues(DisplayInfo info)
        {
            for (int i = 0; i < buttonFonts.Length; i++)
                info.Fonts[FirstFont + i] = GetFont(buttonFonts[i]);
            SetLogoSize(info, textLogoSize.Text.Trim());
        }

        protected override void SaveRows(DisplayInfo info)
        {
            SaveFontRow(info);
        }

        /// <summary>
        /// Shows the sample with the values as they stand on the page.
        /// </summary>
        protected override void OnValueChanged()
        {
            if (SettingsForm == null)
                return;
            ApplyValues(SettingsForm.Info);
            PreviewHtml = SettingsForm.PrintMethod(Sheet);
            browserPreview.DocumentText = PreviewHtml;
        }
    }
}
