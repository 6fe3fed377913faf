using System.Text;

namespace ValdaLor.Classes
{
    /// <summary>
    /// The program's barcode encoder for the label sheets. Each encoder returns the text that its
    /// barcode font draws, and the sheet writes that text into the page as it is. The barcode type
    /// is the sheet's setting: 0 and 1 EAN-13, 2 and 3 Code 128, 4 and 5 Code 39.
    /// </summary>
    public static class Numeral
    {
        /// <summary>
        /// Whether the value can be drawn as the given barcode type. EAN-13 takes 12 digits, or 13
        /// whose last digit is the right check digit; Code 128 takes printable ASCII; Code 39 takes
        /// the characters that StringTools.Code39 allows. An empty value or another type is not
        /// valid.
        /// </summary>
        public static bool BarcodeValid(int type, string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }

            switch (type)
            {
                case 0:
                case 1:
                    if ((str.Length != 12 && str.Length != 13) || !AllDigits(str))
                    {
                        return false;
                    }

                    return str.Length == 12 || str[12] == EAN13CheckDigit(str);

                case 2:
                case 3:
                    for (int i = 0; i < str.Length; i++)
                    {
                        if (str[i] < ' ' || str[i] > '~')
                        {
                            return false;
                        }
                    }

                    return true;

                case 4:
                case 5:
                    return StringTools.Code39(str);
            }

            return false;
        }

        /// <summary>
        /// The 13 digits of an EAN-13 barcode: the first 12 digits followed by their check digit,
        /// e.g. 400638133393 gives 4006381333931. The value must have passed BarcodeValid.
        /// </summary>
        public static string EAN13(string str)
        {
            return str.Substring(0, 12) + EAN13CheckDigit(str);
        }

        /// <summary>
        /// The value between the Code 39 start and stop character '*', e.g. ABC-12 gives *ABC-12*.
        /// </summary>
        public static string Code39(string str)
        {
            return "*" + str + "*";
        }

        /// <summary>
        /// The value in Code 128 set B for a Code 128 font: the start character, the data, the
        /// check character and the stop character. Values 0 to 94 are drawn by the characters 32 to
        /// 126, except 0 which is drawn by 'Â' so that the page does not fold it as a space, and
        /// values 95 to 106 by the characters 195 to 206 (start B 'Ì', stop 'Î'). The check value is
        /// 104 plus each data value times its position, modulo 103. The HTML characters &amp; &lt;
        /// &gt; " are written as entities.
        /// </summary>
        public static string Code128(string str)
        {
            int sum = 104;
            StringBuilder builder = new StringBuilder();
            builder.Append(Code128Char(104));
            for (int i = 0; i < str.Length; i++)
            {
                int value = str[i] - 32;
                sum += value * (i + 1);
                builder.Append(Code128Char(value));
            }

            builder.Append(Code128Char(sum % 103));
            builder.Append(Code128Char(106));
            return builder.ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        private static char Code128Char(int value)
        {
            if (value == 0)
            {
                return '\u00C2';
            }

            return (char)(value < 95 ? value + 32 : value + 100);
        }

        // Weights 1 and 3 from the left over the first 12 digits; the check digit brings the sum to
        // a multiple of 10.
        private static char EAN13CheckDigit(string str)
        {
            int sum = 0;
            for (int i = 0; i < 12; i++)
            {
                sum += (str[i] - '0') * (i % 2 == 0 ? 1 : 3);
            }

            return (char)('0' + (10 - sum % 10) % 10);
        }

        private static bool AllDigits(string str)
        {
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] < '0' || str[i] > '9')
                {
                    return false;
                }
            }

            return true;
        }
    }
}
