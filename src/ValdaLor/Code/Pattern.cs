using System;
using System.Data.OleDb;
using System.Globalization;
using System.Text;
using Common;
using Config;

namespace ValdaLor.Code
{
    /// <summary>
    /// A document-numbering pattern. PatternCode is the number's layout: yyyy, yy, MM and dd
    /// stand for the Persian date and a run of N for the counter, padded to the run's length.
    /// ResetCode holds the reset id (see GetResetID). MaxNumber is the cached highest number,
    /// negative while none is known.
    /// </summary>
    public class Pattern
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string PatternCode { get; set; }
        public string ResetCode { get; set; }
        public int Start { get; set; }
        public int MaxNumber { get; set; } = -1;
        public DateTime MaxDate { get; set; }
        public int TempNumber { get; set; }

        public Pattern(int id, string name, string patternCode, string resetCode, int start)
        {
            ID = id;
            Name = name;
            PatternCode = patternCode;
            ResetCode = resetCode;
            Start = start;
        }

        /// <summary>
        /// Loads the patterns saved by the user over the default ones and forgets the cached
        /// maximums.
        /// </summary>
        public static void ReadDB()
        {
            bool open = DatabaseHelper.OpenIfClosed();
            OleDbDataReader r = new OleDbCommand("SELECT * FROM [Pattern]", DatabaseHelper.Connection).ExecuteReader();
            while (r.Read())
            {
                foreach (Pattern p in AppSetup.Patterns)
                {
                    if (p.ID == (int)r["ID"])
                    {
                        p.PatternCode = r["PatternCode"].ToString();
                        p.ResetCode = r["ResetCode"].ToString();
                        p.Start = (int)r["Start"];
                    }
                }
            }
            r.Close();
            DatabaseHelper.CloseIfOpened(open);
            foreach (Pattern p in AppSetup.Patterns)
                p.MaxNumber = -1;
        }

        public static string GetFactorNumber(DateTime date, int number, string code)
        {
            PersianCalendar pc = new PersianCalendar();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < code.Length; )
            {
                if (string.CompareOrdinal(code, i, "yyyy", 0, 4) == 0)
                {
                    sb.Append(pc.GetYear(date).ToString("0000"));
                    i += 4;
                }
                else if (string.CompareOrdinal(code, i, "yy", 0, 2) == 0)
                {
                    sb.Append((pc.GetYear(date) % 100).ToString("00"));
                    i += 2;
                }
                else if (string.CompareOrdinal(code, i, "MM", 0, 2) == 0)
                {
                    sb.Append(pc.GetMonth(date).ToString("00"));
                    i += 2;
                }
                else if (string.CompareOrdinal(code, i, "dd", 0, 2) == 0)
                {
                    sb.Append(pc.GetDayOfMonth(date).ToString("00"));
                    i += 2;
                }
                else if (code[i] == 'N')
                {
                    int n = 0;
                    while (i < code.Length && code[i] == 'N')
                    {
                        n++;
                        i++;
                    }
                    sb.Append(number.ToString(new string('0', n)));
                }
                else
                {
                    sb.Append(code[i++]);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// The reset id: 0 to 3 restart the numbers every day, week, month or year of the Persian
        /// calendar, 4 to 6 every week, month or year of the Gregorian one, 7 never. A code that
        /// is no number counts as 0.
        /// </summary>
        public static int GetResetID(string resetCode)
        {
            int id;
            return int.TryParse(resetCode, out id) ? id : 0;
        }
    }
}
