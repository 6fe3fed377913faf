using System;

namespace ValdaLor.Classes
{
    /// <summary>
    /// One point of a chart report: its amount and the period it falls in. The chart builder
    /// reads only the field of the chosen period (1 date, 2 month, 3 season, 4 year, 5 text).
    /// </summary>
    public class ChartData
    {
        public double amount;
        public DateTime date;
        // Month 1 to 12 and season 1 to 4, as DateFormatter.FormatMonth/FormatSeason take them.
        public int month;
        public int season;
        public int year;
        public string text;
    }
}
