using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// A label that shows the currency of the program; Currency is shared by all of them and set
    /// from the settings.
    /// </summary>
    public class CurrencyLabel : Label
    {
        public static string Currency = "";

        public CurrencyLabel()
        {
            Text = Currency;
        }
    }
}
