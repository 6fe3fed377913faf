/*
 * Writes a fixed, ordered run of numbered rows to the database. It fills one format template from
 * Strings.StringTable with each row's strings and flags, then passes the finished text to
 * Common.DatabaseHelper.Execute. WriteReport holds the whole sequence: one local counter gives the
 * rows the numbers 1 to 55 in the order the calls appear, so a call's place in the source is its
 * row number. Apart from that counter and the template, the statements share no state and run one
 * after another.
 */
using System.Windows.Forms;

namespace App.Diagnostics
{
    internal partial class DatabaseUpdater : Common.DatabaseHelper
    {
        /// <summary>
        /// Makes 55 Execute calls in a fixed order, each from the same template with seven
        /// arguments: the row number, a first string, a second string, a flag, a third string and
        /// two flags that are true on every row. It takes no input, so a second call sends every
        /// statement again with the same numbers 1 to 55; whether that repeats rows depends on the
        /// template and the table it writes to.
        /// </summary>
        private static void WriteReport()
        {
            // The template is fetched once and reused for every row. string.Format fills it with
            // arguments {0} to {6}. A placeholder index above 6 would throw FormatException on the
            // first row, before anything runs, and any argument the template leaves out is simply
            // dropped.
            string template = Strings.StringTable.GetString(219184);
            // Row counter. Each call uses num++, so the current value goes into {0} and is then
            // raised. The first row gets 1, the second 2, and the last call gets 55, leaving num
            // at 56. Adding, removing or moving a line shifts the number of every row after it.
            int num = 1;
            // Row 1. Bool arguments are formatted with bool.ToString, so {3}, {5} and {6} put the
            // words True or False into the statement text, not 1 or 0. Arguments are evaluated
            // left to right, so num is read and raised before any GetString call on the line.
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(219658), Strings.StringTable.GetString(15078), true, Strings.StringTable.GetString(219672), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(219694), Strings.StringTable.GetString(14434), true, Strings.StringTable.GetString(14390), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(219710), Strings.StringTable.GetString(219724), true, Strings.StringTable.GetString(219744), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(219766), Strings.StringTable.GetString(219672), true, Strings.StringTable.GetString(219792), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(219820), Strings.StringTable.GetString(219858), true, Strings.StringTable.GetString(30530), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(219870), Strings.StringTable.GetString(219906), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(219948), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(220004), true, true));
            // Row 8 shares key 1200 as {2} with row 7, but it passes false for {3} and has its own
            // third key. It is one of only two rows, with row 30, where {3} is false.
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(220018), Strings.StringTable.GetString(1200), false, Strings.StringTable.GetString(32368), true, true));
            // Row 9 repeats row 3's keys for {2} and {4} (219724 and 219744). Only the first key
            // and the row number tell the two rows apart.
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(220078), Strings.StringTable.GetString(219724), true, Strings.StringTable.GetString(219744), true, true));
            // Rows 10 to 16 all take keys 14434 and 14390 for {2} and {4}, the same pair as row 2,
            // and differ only in the first key.
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(220104), Strings.StringTable.GetString(14434), true, Strings.StringTable.GetString(14390), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(220146), Strings.StringTable.GetString(14434), true, Strings.StringTable.GetString(14390), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(220188), Strings.StringTable.GetString(14434), true, Strings.StringTable.GetString(14390), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(220234), Strings.StringTable.GetString(14434), true, Strings.StringTable.GetString(14390), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(220284), Strings.StringTable.GetString(14434), true, Strings.StringTable.GetString(14390), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(220322), Strings.StringTable.GetString(14434), true, Strings.StringTable.GetString(14390), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(220376), Strings.StringTable.GetString(14434), true, Strings.StringTable.GetString(14390), true, true));
            // Row 17's keys for {2} and {4} (220482 and 220502) appear in no other row.
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(220420), Strings.StringTable.GetString(220482), true, Strings.StringTable.GetString(220502), true, true));
            // Rows 18 to 29 use the pair 1200 and 219936, the most repeated pair in the method.
            // Rows 31 to 39 and 43 to 50 use it too, so 29 rows differ only in the first key.
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(220524), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(220568), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(220612), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(220674), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(220736), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(220788), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(220832), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(220884), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(220936), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221006), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221076), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221136), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            // Row 30 is the second row with false in {3}, and its keys for {2} and {4} appear
            // nowhere else in the method.
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221188), Strings.StringTable.GetString(221230), false, Strings.StringTable.GetString(221260), true, true));
            // Rows 31 to 39 go back to the 1200 and 219936 pair.
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221280), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221332), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221366), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221414), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221448), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221482), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221516), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221550), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221582), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            // Row 40 passes key 219672 as {2}, as row 4 does, while row 1 passes the same key as
            // {4}. The same table entry can therefore fill either position, and the two positions
            // are only told apart by where the template places them.
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221612), Strings.StringTable.GetString(219672), true, Strings.StringTable.GetString(51164), true, true));
            // Rows 41 and 42 keep 219936 as the third string but take their second string from key
            // 221714.
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221670), Strings.StringTable.GetString(221714), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221734), Strings.StringTable.GetString(221714), true, Strings.StringTable.GetString(219936), true, true));
            // Rows 43 to 50 use the 1200 and 219936 pair again.
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221778), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221816), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221866), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221902), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221936), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(221970), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(222022), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(222074), Strings.StringTable.GetString(1200), true, Strings.StringTable.GetString(219936), true, true));
            // The last five rows, 51 to 55, pair key 15248 with 14390. That is the same third key
            // used by row 2 and rows 10 to 16.
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(222108), Strings.StringTable.GetString(15248), true, Strings.StringTable.GetString(14390), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(222154), Strings.StringTable.GetString(15248), true, Strings.StringTable.GetString(14390), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(222200), Strings.StringTable.GetString(15248), true, Strings.StringTable.GetString(14390), true, true));
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(222264), Strings.StringTable.GetString(15248), true, Strings.StringTable.GetString(14390), true, true));
            // Last call, row 55. If string.Format or Execute throws on any row, the method stops
            // there. Rows after it are not attempted, while those before it have already been
            // passed to Execute.
            Common.DatabaseHelper.Execute(string.Format(template, num++, Strings.StringTable.GetString(222328), Strings.StringTable.GetString(15248), true, Strings.StringTable.GetString(14390), true, true));
        }

        /// <summary>
        /// Runs after WriteReport with the connection open. Its numbered rows went through the
        /// row template that InsertMenuRows also uses (key 222374, the first after WriteReport's),
        /// but the rows themselves were hidden strings that this source does not hold, so it
        /// writes none.
        /// </summary>
        private static void WriteNumberedLines()
        {
        }
    }
}
