/*
 * Checks whether any font family installed on the system has a name containing the given text,
 * reading the installed font collection again on each call.
 */
using System;
using System.Drawing.Text;
using System.Drawing;

namespace ValdaLor.Classes
{
    public class FontHelper
    {
        public static bool HasFont(string fontName)
        {
            InstalledFontCollection installedFontCollection = new InstalledFontCollection();
            FontFamily[] fontFamilies = installedFontCollection.Families;

            foreach (FontFamily item in fontFamilies)
            {
                // This is a case-sensitive substring test, so part of a family name counts as
                // found; if no fonts are installed the method returns false.
                if (item.Name.Contains(fontName))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
