/*
 * Holds shared settings and text helpers. PriceBarcodes keeps one process-wide set of static
 * price-barcode values, and SignDesc is a per-instance holder of sign and description options;
 * neither contains logic. StringTools checks whether text fits a character set or parses as a
 * number, then turns accepted numeric text into a plain form. UnitGroup pairs a name with a
 * Persian name and exposes a fixed shared list of groups.
 */
using Formatters;
using System;
using System.Collections.Generic;

namespace ValdaLor.Classes
{
    /// <summary>
    /// Static properties, so every caller reads and writes the same single set of values.
    /// </summary>
    public static class PriceBarcodes
    {
        public static bool PriceBarcodeEnable { get; set; }
        public static int ProductID { get; set; }
        public static double ProductAmount { get; set; }
        public static int BarcodePreCount { get; set; }
        public static int BarcodeCount { get; set; }
        public static int BarcodePostCount { get; set; }
    }

    public class SignDesc
    {
        public bool SignEnable { get; set; }
        public int SignCount { get; set; }
        public string Sign1 { get; set; }
        public string Sign2 { get; set; }
        public string Sign3 { get; set; }
        public string Sign4 { get; set; }
        public bool SignDigitalEnable { get; set; }
        public bool DescEnable { get; set; }
        public string Desc { get; set; }
    }

    public class StringTools
    {
        /// <summary>
        /// Returns false at the first char above 127, i.e. outside 7-bit ASCII. An empty string
        /// returns true.
        /// </summary>
        public static bool CodeASCII(string str)
        {
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] > 127)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Accepts only the Code 39 barcode character set: digits, uppercase A-Z, and - . space $ /
        /// + %. Lowercase letters fail.
        /// </summary>
        public static bool Code39(string str)
        {
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];

                if ((c < '0' || c > '9') && (c < 'A' || c > 'Z') && c != '-' && c != '.' && c != ' ' && c != '$' && c != '/' && c != '+' && c != '%')
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Accepts trimmed text of 1 to 20 chars made of digits, commas, at most one '.', at most
        /// one '/' and at most one '-'. For example "-12.5", "12-" and "1/2" pass, while "1-2" and
        /// "1.2.3" fail.
        /// </summary>
        public static bool IsNumber(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }

            if (str == "." || str == "-" || str == "*" || str == "/")
            {
                return false;
            }

            if (str.Contains("\\"))
            {
                return false;
            }

            // Rejects text made only of '?' and whitespace.
            if (str.Replace("?", "").Trim() == "")
            {
                return false;
            }

            str = str.Trim();

            if (string.IsNullOrEmpty(str) || str.Length > 20)
            {
                return false;
            }

            int minusCount = 0;
            int divCount = 0;
            int countMem = 0;

            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];

                if (c == '.')
                {
                    countMem++;

                    if (countMem > 1)
                    {
                        return false;
                    }

                    continue;
                }

                if (c == '/')
                {
                    divCount++;

                    if (divCount > 1)
                    {
                        return false;
                    }

                    continue;
                }

                if (c == '-')
                {
                    // A minus is allowed only as the first or last char, so "-5" and "5-" pass.
                    if (i > 0 && i < str.Length - 1)
                    {
                        return false;
                    }

                    minusCount++;

                    if (minusCount > 1)
                    {
                        return false;
                    }

                    continue;
                }

                if (c >= '0' && c <= '9')
                {
                    continue;
                }

                // Extended Arabic-Indic (Persian) digits U+06F0 to U+06F9 count as digits.
                if (c >= 1776 && c <= 1785)
                {
                    continue;
                }

                // Char 44 is ',', allowed anywhere as a thousands separator.
                if (c == 44)
                {
                    continue;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Expects text that IsNumber accepted. An empty trimmed string makes the index at
        /// sb.Length - 1 equal -1 and throws.
        /// </summary>
        public static string GetExcellNumber(string str)
        {
            // The maximum capacity is 20, the limit IsNumber checks on the trimmed text; the
            // initial capacity is that of the trimmed text too, so spaces around it do not count.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(str.Trim().Length, 20);

            sb.Append(DateFormatter.LatinizeNumbers(str.Trim()));

            // A trailing minus moves to the front, so "12-" becomes "-12".
            if (sb[sb.Length - 1] == '-')
            {
                sb.Remove(sb.Length - 1, 1);
                sb.Insert(0, '-');
            }

            // StringBuilder.Replace returns the same builder, so both replacements apply. For
            // example "1,234/5" becomes "1234.5".
            sb.Replace(",", "").Replace('/', '.');

            return sb.ToString();
        }
        /// <summary>
        /// U+001F is the ASCII unit separator control char.
        /// </summary>
        public static string AddHiddenChar()
        {
            return '\u001F'.ToString();
        }

        public static string AddHiddenChar(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return "";
            }

            // Returns empty when the second char is the null char.
            if (str.Length > 1 && str[1] == 0)
            {
                return "";
            }

            return str + AddHiddenChar();
        }

        /// <summary>
        /// When both seri parts are empty, serialNumber comes back untrimmed. Otherwise the parts
        /// are joined and trimmed, e.g. ("12","3","A") gives "12 3/A", ("","3","A") gives "3/A" and
        /// ("12","","A") gives "12 /A".
        /// </summary>
        public static string GetShenasnamehSerial(string serialNumber, string seriNumber, string seriText)
        {
            if (seriNumber == "" && seriText == "")
            {
                return serialNumber;
            }

            if (serialNumber == "")
            {
                return (seriNumber + "/" + seriText).Trim();
            }

            return (serialNumber + " " + seriNumber + "/" + seriText).Trim();
        }

        /// <summary>
        /// Allows chars up to 255, the Latin-1 range, so it is wider than CodeASCII.
        /// </summary>
        public static bool IsEnglishString(string str)
        {
            foreach (char c in str)
            {
                if (c > 255)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reverses UTF-16 code units one by one.
        /// </summary>
        public static string Reverse(string s)
        {
            char[] charArray = s.ToCharArray();

            Array.Reverse(charArray);

            return new string(charArray);
        }
    }

    public class UnitGroup
    {
        public string Name { get; set; }
        public string PersianName { get; set; }

        public UnitGroup(string name, string persianName)
        {
            Name = name;
            PersianName = persianName;
        }

        /// <summary>
        /// Shows the Persian name first, with the name in parentheses after it.
        /// </summary>
        public override string ToString()
        {
            return PersianName + " (" + Name + ")";
        }

        /// <summary>
        /// A static, mutable list shared by all callers, with seven groups in this order.
        /// </summary>
        public static List<UnitGroup> UnitGroups = new List<UnitGroup>()
        {
            new UnitGroup("Length", "طول"),
            new UnitGroup("Weight", "وزن"),
            new UnitGroup("Area", "مساحت"),
            new UnitGroup("Volume", "حجم"),
            new UnitGroup("Time", "زمان"),
            new UnitGroup("Pressure", "فشار"),
            new UnitGroup("Temperature", "دما"),
        };
    }
}
