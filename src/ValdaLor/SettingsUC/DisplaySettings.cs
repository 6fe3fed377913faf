using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// How amounts, dates and lists look: currency (row 7), rounding (row 6), the table lines and
    /// colours of the printouts (row 8), digits and calendars, the program's font (row 13) and the
    /// search list's length (row 14). The print previews take the currency, line and colours from
    /// here as they stand.
    /// </summary>
    public class DisplaySettings : SettingsPage
    {
        private TextBox textCurrency;
        private NumericUpDown numericMoney;
        private NumericUpDown numericValue;
        private NumericUpDown[] numericLines;
        private ComboBox[] comboColors;
        private ComboBox comboNumber;
        private ComboBox comboDate;
        private ComboBox comboEnterDate;
        private ComboBox comboFont;
        private NumericUpDown numericSearch;

        public DisplaySettings()
        {
            InitializeComponent();
        }

        public string GetCurrency()
        {
            return textCurrency.Text.Trim();
        }

        /// <summary>
        /// The separator line of the printouts, as thick as the first line value.
        /// </summary>
        public string GetLineHtml()
        {
            // Only the first of the three thicknesses is used here; a value of 2 gives "height:
            // 2px".
            return "<hr style='height: " + numericLines[0].Value + "px; border: 0; background-color: #000000'/>";
        }

        /// <summary>
        /// The colours of the title, header, odd and even rows.
        /// </summary>
        public string[] GetColorsHtml()
        {
            // The order is title, header, odd, even, matching comboColors. LoadValues and
            // ApplyValues index by this order. The text is taken as typed.
            return comboColors.Select(c => c.Text.Trim()).ToArray();
        }

        protected override void LoadValues(DisplayInfo info)
        {
            textCurrency.Text = info.Currency;
            SetNumber(numericMoney, info.FormatMoney);
            SetNumber(numericValue, info.FormatValue);
            // Line holds three thicknesses joined by '/', e.g. "1/2/1". A missing or unreadable
            // part falls back to 1.
            string[] lines = info.Line.Split('/');
            for (int i = 0; i < numericLines.Length; i++)
            {
                decimal value;
                SetNumber(numericLines[i], i < lines.Length && decimal.TryParse(lines[i], out value) ? value : 1);
            }
            string[] colors = { info.BackColorTitle, info.BackColorHeader, info.BackColorOdd, info.BackColorEven };
            for (int i = 0; i < comboColors.Length; i++)
                comboColors[i].Text = colors[i];
            SetFlag(comboNumber, info.NumberLanguage);
            SetFlag(comboDate, info.DateLanguage);
            SetFlag(comboEnterDate, info.EnterDateLanguage);
            // An index outside the font list falls back to the first font.
            comboFont.SelectedIndex = info.SoftwareFontIndex >= 0 && info.SoftwareFontIndex < comboFont.Items.Count ? info.SoftwareFontIndex : 0;
            SetNumber(numericSearch, info.SearchCount);
        }

        protected override void ApplyValues(DisplayInfo info)
        {
            info.Currency = GetCurrency();
            // The shared currency label changes at once, before any row is saved.
            CurrencyLabel.Currency = info.Currency;
            info.FormatMoney = (int)numericMoney.Value;
            info.FormatValue = (int)numericValue.Value;
            // Writes the same "a/b/c" form that LoadValues splits.
            info.Line = string.Join("/", numericLines.Select(n => n.Value.ToString()));
            string[] colors = GetColorsHtml();
            info.BackColorTitle = colors[0];
            info.BackColorHeader = colors[1];
            info.BackColorOdd = colors[2];
            info.BackColorEven = colors[3];
            info.NumberLanguage = GetFlag(comboNumber);
            info.DateLanguage = GetFlag(comboDate);
            info.EnterDateLanguage = GetFlag(comboEnterDate);
            info.SoftwareFontIndex = comboFont.SelectedIndex;
            info.SoftwareFont = Utils.GetSoftwareFont(info.SoftwareFontIndex);
            info.SearchCount = (int)numericSearch.Value;
        }

        protected override void SaveRows(DisplayInfo info)
        {
            // Row 6 joins both rounding values with '#', e.g. "2#-1".
            SaveRow(6, info.FormatMoney + "#" + info.FormatValue);
            SaveRow(7, info.Currency);
            // Row 8 is one space-separated line of three thicknesses then four colours. Spaces are
            // removed inside each colour so the fields stay apart; Line "1/1/2" gives "1 1 2 Black
            // White Gray Silver".
            SaveRow(8, info.Line.Replace('/', ' ') + " " + string.Join(" ", GetColorsHtml().Select(c => c.Replace(" ", ""))));
            SaveRow(13, info.SoftwareFontIndex.ToString());
            SaveRow(14, info.SearchCount.ToString());
        }

        private void InitializeComponent()
        {
            textCurrency = AddText("واحد پول:", true);
            numericMoney = AddNumber("گرد کردن مبلغ ها:", -10, 10);
            numericValue = AddNumber("گرد کردن مقدارها:", -10, 10);
            numericLines = new NumericUpDown[]
            {
                AddNumber("ضخامت خط جدا کننده:", 0, 10),
                AddNumber("ضخامت خطوط جدول:", 0, 10),
                AddNumber("ضخامت کادر جدول:", 0, 10)
            };
            string[] names = typeof(Color).GetProperties().Where(p => p.PropertyType == typeof(Color)).Select(p => p.Name).ToArray();
            comboColors = new ComboBox[]
            {
                AddColor("رنگ عنوان:", names),
                AddColor("رنگ سرستون:", names),
                AddColor("رنگ ردیف های فرد:", names),
                AddColor("رنگ ردیف های زوج:", names)
            };
            comboNumber = AddChoice("ارقام چاپ:", "عربی (٠١٢)", "انگلیسی (012)");
            comboDate = AddChoice("تاریخ چاپ:", "میلادی", "شمسی");
            comboEnterDate = AddChoice("تاریخ ورود اطلاعات:", "میلادی", "شمسی");
            comboFont = AddChoice("قلم برنامه:", "یکان 9.5", "یکان 11.5", "یکان انگلیسی 11", "یکان انگلیسی 13", "کودک 10", "کودک 12", "B Yekan 9", "B Yekan 11");
            numericSearch = AddNumber("تعداد نتایج جستجو:", 1, 100000);
            Name = "DisplaySettings";
        }

        /// <summary>
        /// These boxes accept typed text as well as the Color names, so any entry passes through
        /// unchanged.
        /// </summary>
        private ComboBox AddColor(string label, string[] names)
        {
            ComboBox box = AddChoice(label, names);
            box.DropDownStyle = ComboBoxStyle.DropDown;
            return box;
        }
    }
}
