/*
 * Defines units of measurement in seven groups and converts values between units, then formats the
 * results for display. The static constructor fills Units with one list per entry of
 * UnitGroup.UnitGroups, and each unit carries a factor that maps it onto its group's base unit,
 * the entry with factor 1.0. Convert multiplies by the source factor and divides by the target
 * factor, except in the temperature group, which is routed to ConvertTemperature by unit name.
 * ConvertString hands that number to ToSuperscriptScientificNotation, which uses
 * ConvertToSuperscript to write very large or very small magnitudes as a mantissa times a power of
 * ten.
 */
using System;

using System.Collections.Generic;
using System.Text;


namespace ValdaLor.Classes
{
    // کلاس که نشان دهنده واحدهای اندازه‌گیری مختلف است
    public class UnitConverter
    {
        private UnitGroup _group;

        private string _unitName;
        private string _unitPersianName;

        private string _unitSymbol;
        /// <summary>
        /// Holds how many base units of the group one of this unit equals, for example 1000.0 for
        /// Kilometer against Meter at 1.0; temperature units all carry 1.0 and Convert never reads
        /// it for them.
        /// </summary>
        private double _coefficient;

        /// <summary>
        /// Indexed like UnitGroup.UnitGroups: Units[i] lists the units whose Group is
        /// UnitGroups[i], so a group's position in one array picks its unit list in the other. It
        /// is set only at the end of the static constructor.
        /// </summary>
        public static List<UnitConverter>[] Units;

        // سازنده کلاس
        public UnitConverter(UnitGroup group, string unitName, string unitPersianName, string unitSymbol, double coefficient)
        {
            Group = group;
            UnitName = unitName;
            UnitPersianName = unitPersianName;
            UnitSymbol = unitSymbol;
            Coefficient = coefficient;
        }

        // متد تبدیل به متن
        public override string ToString()
        {
            // Produces the Persian name followed by the English name and symbol in parentheses,
            // for example the kilometer entry shows its Persian name then "(Kilometer, km)".
            return UnitPersianName + " (" + UnitName + ", " + UnitSymbol + ")";
        }

        // متد تبدیل مقدار بین واحدها
        public static string ConvertString(double value, UnitConverter fromUnit, UnitConverter toUnit)
        {
            // Computes the raw number with Convert first, then formats it with the default of
            // seven decimals.
            return ToSuperscriptScientificNotation(Convert(value, fromUnit, toUnit));
        }

        /// <summary>
        /// Reads fromUnit.Group before anything else, so a null fromUnit or a unit without a group
        /// throws a NullReferenceException here.
        /// </summary>
        public static double Convert(double value, UnitConverter fromUnit, UnitConverter toUnit)
        {
            double baseValue;
            // Temperature is recognised by the group's Persian name rather than by its index in
            // Units. Otherwise temperature units would fall through to the coefficient path,
            // where all three have Coefficient 1.0 and the value would come back unchanged.
            if(fromUnit.Group.PersianName == "دما")
            {
                baseValue = ConvertTemperature(value, fromUnit.UnitName, toUnit.UnitName);
            }
            else
            {
             // Multiplying by the source factor gives the amount in the base unit, and dividing by
             // the target factor expresses it in the target unit: 3 ft gives 3 × 0.3048 / 0.0254 =
             // 36 in, and 5 km gives 5 × 1000 / 1 = 5000 m.
             baseValue = (value * fromUnit.Coefficient) / toUnit.Coefficient;

            }

            return baseValue;
        }

        // تبدیل نمایش عدد به علامت علمی
        public static string ToSuperscriptScientificNotation(double value, int decimalPlaces = 7)
        {
            // Magnitudes above one million, or nonzero ones below one millionth, take the
            // scientific path; exactly 1000000 and zero stay on the plain path, where 0 formats to
            // "0.0000000" and trims down to "0".
            if(Math.Abs(value) > 1000000 || (Math.Abs(value) < 0.000001 && value != 0))
            {
                // The "E+0" part forces a sign on the exponent, for example "E+7" or "E-7". The
                // pattern has no placeholder, so string.Format returns it unchanged and
                // decimalPlaces only sets the number of its decimals through PadRight.
                string s = value.ToString(string.Format("0.".PadRight(decimalPlaces + 2, '0') + "E+0", decimalPlaces));
                // Worked case: 12345678 with seven decimals formats as "1.2345678E+7", so the 'E'
                // splits the mantissa "1.2345678" from the exponent text "+7".
                int eIndex = s.IndexOf('E');
                if(eIndex == -1) return s; // No exponent part

                string mantissa = s.Substring(0, eIndex);
                int exponent;
                // int.TryParse accepts a leading sign, so "+7" parses to 7 and "-7" to -7; if
                // parsing fails the plain E-notation string is returned as it stands.
                if(!int.TryParse(s.Substring(eIndex + 1), out exponent)) return s;

                string superscriptExponent = ConvertToSuperscript(exponent);
                // The mantissa keeps all its formatted decimals, so 0.0000005 becomes "5.0000000 ×
                // 10⁻⁷" with the trailing zeros still in place.
                return mantissa + " × 10" + superscriptExponent;
            }
            else
            {
                // The pattern always writes decimalPlaces decimals, so trimming the trailing zeros
                // and then a dangling '.' leaves the integer part whole: "2.5000000" becomes "2.5"
                // and "1000.0000000" becomes "1000".
                return value.ToString(string.Format("0.".PadRight(decimalPlaces + 2, '0'), decimalPlaces)).TrimEnd('0').TrimEnd('.');
            }
        }

        // تبدیل اعداد به توان علمی
        public static string ConvertToSuperscript(int exponent)
        {
            // The exponent is written as text and then mapped one character at a time, so a
            // multi-digit exponent such as -12 becomes "⁻¹²".
            string exponentStr = exponent.ToString();
            StringBuilder superscript = new StringBuilder();
            foreach(char c in exponentStr)
            {
                switch(c)
                {
                    case '-': superscript.Append('⁻'); break;
                    case '+': superscript.Append('⁺'); break;
                    case '0': superscript.Append('⁰'); break;
                    case '1': superscript.Append('¹'); break;
                    case '2': superscript.Append('²'); break;
                    case '3': superscript.Append('³'); break;
                    case '4': superscript.Append('⁴'); break;
                    case '5': superscript.Append('⁵'); break;
                    case '6': superscript.Append('⁶'); break;
                    case '7': superscript.Append('⁷'); break;
                    case '8': superscript.Append('⁸'); break;
                    case '9': superscript.Append('⁹'); break;
                    // Any character outside the sign and digit set is copied unchanged rather than
                    // dropped.
                    default: superscript.Append(c); break;
                }
            }
            return superscript.ToString();
        }

        // متدهای کمکی برای تبدیل واحدها
        private static double ConvertTemperature(double value, string fromUnit, string toUnit)
        {
            // Converts in two steps through Celsius, so each of the three scales needs one formula
            // into Celsius and one out of it instead of a formula for every pair.
            double temperatureInCelsius;
            switch(fromUnit)
            {
                case "Celsius":
                    temperatureInCelsius = value;
                    break;
                case "Fahrenheit":
                    // For example, 212 °F gives (212 - 32) × 5 / 9 = 100 °C.
                    temperatureInCelsius = (value - 32) * 5 / 9;
                    break;
                case "Kelvin":
                    temperatureInCelsius = value - 273.15;
                    break;
                default:
                    // The match is on the exact English unit name, so a different spelling or case
                    // ends here with an ArgumentException.
                    throw new ArgumentException("Invalid temperature unit: " + fromUnit);
            }

            // Continuing the example, 100 °C going to Kelvin returns 100 + 273.15 = 373.15.
            switch(toUnit)
            {
                case "Celsius":
                    return temperatureInCelsius;
                case "Fahrenheit":
                    return temperatureInCelsius * 9 / 5 + 32;
                case "Kelvin":
                    return temperatureInCelsius + 273.15;
                default:
                    throw new ArgumentException("Invalid temperature unit: " + toUnit);
            }
        }

        /// <summary>
        /// Convert compares Group.PersianName with the temperature group's name to choose its path,
        /// so the group assigned here decides how a unit is converted.
        /// </summary>
        public UnitGroup Group
        {
            get
            {
                return _group;
            }
            set
            {
                _group = value;
            }
        }

        /// <summary>
        /// For temperature units this name is the key ConvertTemperature switches on, so it must
        /// stay exactly "Celsius", "Fahrenheit" or "Kelvin".
        /// </summary>
        public string UnitName
        {
            get
            {
                return _unitName;
            }
            set
            {
                _unitName = value;
            }
        }

        public string UnitPersianName
        {
            get
            {
                return _unitPersianName;
            }
            set
            {
                _unitPersianName = value;
            }
        }

        public string UnitSymbol
        {
            get
            {
                return _unitSymbol;
            }
            set
            {
                _unitSymbol = value;
            }
        }

        /// <summary>
        /// Used as a divisor when this unit is the target of a non-temperature conversion, so a
        /// unit built with 0.0 would yield an infinite or NaN result.
        /// </summary>
        public double Coefficient
        {
            get
            {
                return _coefficient;
            }
            set
            {
                _coefficient = value;
            }
        }
        /// <summary>
        /// Runs once, before the type's first use, and reads UnitGroup.UnitGroups at indices 0
        /// through 6, so that array must already hold at least seven groups by then.
        /// </summary>
        static UnitConverter()
        {
            // The locals array2 through array8 all refer to this same array, so each group list
            // lands in one shared array that becomes Units.
            List<UnitConverter>[] array = new List<UnitConverter>[7];
            List<UnitConverter>[] array2 = array;

            int num = 0;

            List<UnitConverter> list = new List<UnitConverter>();
            // Length units, with Meter as the base; Mile at 1609.344 means 2 miles convert to 2 ×
            // 1609.344 = 3218.688 m.
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Meter", "متر", "m", 1.0));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Kilometer", "کیلومتر", "km", 1000.0));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Decimeter", "دسیمتر", "dm", 0.1));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Centimeter", "سانتیمتر", "cm", 0.01));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Millimeter", "میلیمتر", "mm", 0.001));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Micrometer", "میکرومتر", "μm", 0.000001));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Nanometer", "نانومتر", "nm", 0.000000001));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Picometer", "پیکومتر", "pm", 1E-12));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Angstrom", "آنگستروم", "Å", 1E-10));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Mile", "هزار قدم", "mile", 1609.344));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Yard", "یارد", "yd", 0.9144));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Foot", "پا", "ft", 0.3048));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Inch", "اینچ", "in", 0.0254));
            array2[num] = list;
            List<UnitConverter>[] array3 = array;
            int num2 = 1;

            List<UnitConverter> list2 = new List<UnitConverter>();
            // Mass units, with Gram as the base, so Kilogram is 1000.0 and Pound is 453.59237.
            list2.Add(new UnitConverter(UnitGroup.UnitGroups[1], "Gram", "گرم", "g", 1.0));
            list2.Add(new UnitConverter(UnitGroup.UnitGroups[1], "Kilogram", "کیلوگرم", "kg", 1000.0));
            list2.Add(new UnitConverter(UnitGroup.UnitGroups[1], "Milligram", "میلی‌گرم", "mg", 0.001));
            list2.Add(new UnitConverter(UnitGroup.UnitGroups[1], "Microgram", "میکروگرم", "μg", 0.000001));
            list2.Add(new UnitConverter(UnitGroup.UnitGroups[1], "Nanogram", "نانوگرم", "ng", 1E-09));
            list2.Add(new UnitConverter(UnitGroup.UnitGroups[1], "Pound", "پوند", "lb", 453.59237));
            list2.Add(new UnitConverter(UnitGroup.UnitGroups[1], "Ounce", "اونس", "oz", 28.34952));
            list2.Add(new UnitConverter(UnitGroup.UnitGroups[1], "Metric Ton", "تن", "t", 1000000.0));
            list2.Add(new UnitConverter(UnitGroup.UnitGroups[1], "Tonne", "تنه", "q", 0.0002));
            list2.Add(new UnitConverter(UnitGroup.UnitGroups[1], "Imperial Ton", "تن انگلیسی", "ton", 1016046.9088));
            array3[num2] = list2;

            List<UnitConverter>[] array4 = array;
            int num3 = 2;

            List<UnitConverter> list3 = new List<UnitConverter>();
            // Area units, with Square Meter as the base; each factor is in square meters, so one
            // Hectare at 10000.0 equals 10000 m².
            list3.Add(new UnitConverter(UnitGroup.UnitGroups[2], "Square Meter", "متر مربع", "m²", 1.0));
            list3.Add(new UnitConverter(UnitGroup.UnitGroups[2], "Square Kilometer", "کیلومتر مربع", "km²", 1000000.0));
            list3.Add(new UnitConverter(UnitGroup.UnitGroups[2], "Square Decimeter", "دسیمتر مربع", "dm²", 0.0001));
            list3.Add(new UnitConverter(UnitGroup.UnitGroups[2], "Square Centimeter", "سانتیمتر مربع", "cm²", 1E-06));
            list3.Add(new UnitConverter(UnitGroup.UnitGroups[2], "Hectare", "هکتار", "ha", 10000.0));
            list3.Add(new UnitConverter(UnitGroup.UnitGroups[2], "Acre", "آکر", "acre", 4046.8564224));
            list3.Add(new UnitConverter(UnitGroup.UnitGroups[2], "Square Mile", "مایل مربع", "mile²", 2589988.110336));
            list3.Add(new UnitConverter(UnitGroup.UnitGroups[2], "Square Yard", "یارد مربع", "yd²", 0.83612736));
            list3.Add(new UnitConverter(UnitGroup.UnitGroups[2], "Square Foot", "پا مربع", "ft²", 0.09290304));
            list3.Add(new UnitConverter(UnitGroup.UnitGroups[2], "Square Inch", "اینچ مربع", "in²", 0.00064516));
            array4[num3] = list3;

            List<UnitConverter>[] array5 = array;
            int num4 = 3;

            List<UnitConverter> list4 = new List<UnitConverter>();
            // Volume units, with Cubic Meter as the base, so converting 2 L to cm³ gives 2 × 0.001
            // / 1E-06 = 2000.
            list4.Add(new UnitConverter(UnitGroup.UnitGroups[3], "Cubic Meter", "متر مکعب", "m³", 1.0));
            list4.Add(new UnitConverter(UnitGroup.UnitGroups[3], "Liter", "لیتر", "L", 0.001));
            list4.Add(new UnitConverter(UnitGroup.UnitGroups[3], "Cubic Centimeter", "سانتیمتر مکعب", "cm³", 1E-06));
            list4.Add(new UnitConverter(UnitGroup.UnitGroups[3], "Gallon", "گالن", "gal", 0.00378541));
            list4.Add(new UnitConverter(UnitGroup.UnitGroups[3], "Milliliter", "میلی لیتر", "ml", 1E-06));
            list4.Add(new UnitConverter(UnitGroup.UnitGroups[3], "Cup", "پیمانه", "cup", 0.00024));
            array5[num4] = list4;

            List<UnitConverter>[] array6 = array;
            int num5 = 4;

            List<UnitConverter> list5 = new List<UnitConverter>();
            list5.Add(new UnitConverter(UnitGroup.UnitGroups[4], "Meter per second", "متر بر ثانیه", "m/s", 1.0));
            // The factor 1 / 3.6 is about 0.2778, so 36 km/h gives 36 × 0.2778 / 1 = 10 m/s.
            list5.Add(new UnitConverter(UnitGroup.UnitGroups[4], "Kilometer per hour", "کیلومتر بر ساعت", "km/h", 1.0 / 3.6));
            list5.Add(new UnitConverter(UnitGroup.UnitGroups[4], "Kilometer per second", "کیلومتر بر ثانیه", "km/s", 1000.0));
            list5.Add(new UnitConverter(UnitGroup.UnitGroups[4], "Mile per hour", "مایل بر ساعت", "mph", 0.44704));
            list5.Add(new UnitConverter(UnitGroup.UnitGroups[4], "Mile per hour (2)", "مایل بر ساعت", "mPh", 0.44704));
            list5.Add(new UnitConverter(UnitGroup.UnitGroups[4], "Mile per minute", "مایل بر دقیقه", "mi/m", 26.8224));
            list5.Add(new UnitConverter(UnitGroup.UnitGroups[4], "Mile per second", "مایل بر ثانیه", "mi/s", 1609.344));
            array6[num5] = list5;

            List<UnitConverter>[] array7 = array;
            int num6 = 5;

            List<UnitConverter> list6 = new List<UnitConverter>();
            // Pressure units, with pascal as the base; Atmosphere at 101325.0 means 1 atm converts
            // to 1.01325 bar.
            list6.Add(new UnitConverter(UnitGroup.UnitGroups[5], "pascal", "پاسکال", "Pa", 1.0));
            list6.Add(new UnitConverter(UnitGroup.UnitGroups[5], "Bar", "بار", "bar", 100000.0));
            list6.Add(new UnitConverter(UnitGroup.UnitGroups[5], "Milibar", "میلی بار", "mbar", 100.0));
            list6.Add(new UnitConverter(UnitGroup.UnitGroups[5], "PSI", "پوند بر اینچ مربع", "Psi", 6894.7572931));
            list6.Add(new UnitConverter(UnitGroup.UnitGroups[5], "Terapascal", "تراپاسکال", "TPa", 1000000000000.0));
            list6.Add(new UnitConverter(UnitGroup.UnitGroups[5], "Megapascal", "مگاپاسکال", "MPa", 1000000.0));
            list6.Add(new UnitConverter(UnitGroup.UnitGroups[5], "Kilopascal", "کیلوپاسکال", "kPa", 1000.0));
            list6.Add(new UnitConverter(UnitGroup.UnitGroups[5], "Atmosphere", "جو", "atm", 101325.0));
            list6.Add(new UnitConverter(UnitGroup.UnitGroups[5], "Millimeter of mercery", "میلی متر جیوه", "mmHg", 133.32238742));
            list6.Add(new UnitConverter(UnitGroup.UnitGroups[5], "Torr", "تور", "Torr", 133.32236842));
            array7[num6] = list6;

            List<UnitConverter>[] array8 = array;
            int num7 = 6;

            List<UnitConverter> list7 = new List<UnitConverter>();
            // These three factors of 1.0 never enter a calculation, because Convert sends this
            // group to ConvertTemperature by UnitName.
            list7.Add(new UnitConverter(UnitGroup.UnitGroups[6], "Celsius", "سانتیگراد", "°C", 1.0));
            list7.Add(new UnitConverter(UnitGroup.UnitGroups[6], "Fahrenheit", "فارنهایت", "°F", 1.0));
            list7.Add(new UnitConverter(UnitGroup.UnitGroups[6], "Kelvin", "کلوین", "K", 1.0));
            array8[num7] = list7;
            // Units is published only after all seven lists are filled, so code reading it from
            // outside sees the complete set.
            Units = array;
        }
    }
}
