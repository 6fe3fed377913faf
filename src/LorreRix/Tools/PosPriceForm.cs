using System;
using System.Globalization;
using Formatters;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace LorreRix.Tools
{
    /// <summary>
    /// Sends an amount to the card terminal. The terminals' classes (ValdaLor.Classes.Pos and
    /// their SDKs) are not in this build, so no terminal can be reached.
    /// </summary>
    public partial class PosPriceForm : LocalProForm
    {
        public PosPriceForm()
        {
            InitializeComponent();
            Init();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            double price;
            if (!double.TryParse(DateFormatter.LatinizeNumbers(txtPrice.Text).Replace(",", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out price) || price <= 0)
            {
                MessageBoxFa.Show("مبلغ را وارد کنید.", "هشدار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            MessageBoxFa.Show("دستگاه کارتخوان متصل نیست.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
        }
    }
}
