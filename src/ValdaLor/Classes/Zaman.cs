using System;
using Formatters;

namespace ValdaLor.Classes
{
    /// <summary>
    /// The Hijri (Qamari) texts of the clock panels. DateFormatter does the work.
    /// </summary>
    public static class Zaman
    {
        /// <summary>
        /// The weekday name; it is the same in every calendar.
        /// </summary>
        public static string GetQamariDay(DateTime date) => DateFormatter.GetDayOfWeekName(date);

        /// <summary>
        /// The Hijri date in words, e.g. "۱۰ رمضان ۱۴۴۵".
        /// </summary>
        public static string GetLongQamariDate(DateTime date) => DateFormatter.ToHijriString(date);
    }
}
