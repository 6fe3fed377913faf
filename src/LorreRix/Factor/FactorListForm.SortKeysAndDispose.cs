/*
 * Maps a key string to a matching string through a chain of string-table comparisons, falling back
 * to the form's tax text, and releases the form's component container on disposal. The mapping
 * compares the key against fixed table entries in a fixed order, and only when none match does it
 * read DisplayData.TaxText.
 */
using System.Windows.Forms;
using static ValdaLor.Code.Utils;
using ValdaLor.Forms;


namespace LorreRix.Factor
{
    public partial class FactorListForm : LocalForm
    {
        /// <summary>
        /// Translates a key into its mapped string. The else-if chain tests entries in order and
        /// stops at the first match, so a key equal to two entries takes the earlier mapping.
        /// </summary>
        private string ResolveTaxKey(string key)
        {
            // Stays empty when no branch matches, so an unknown key returns an empty string rather
            // than null.
            string result = "";
            if (key == Strings.StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100268581))
            {
                result = Strings.StringTable.aoCfdEPgSSX(-863996065 << 4 ^ -938611110);
            }
            else if (key == Strings.StringTable.aoCfdEPgSSX(154543328 ^ 1201443555 ^ 1320015617))
            {
                result = Strings.StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 99538127);
            }
            else if (key == Strings.StringTable.aoCfdEPgSSX(-750475257 ^ -749688037)
                || key == Strings.StringTable.aoCfdEPgSSX(860395824 ^ 860417118))
            {
                result = Strings.StringTable.aoCfdEPgSSX(-1681396397 << 4 ^ -1132637520);
            }
            else if (key == Strings.StringTable.aoCfdEPgSSX(~-977369140 ^ 977370243))
            {
                result = Strings.StringTable.aoCfdEPgSSX(1091804875 ^ 1091026511);
            }
            else if (key == Strings.StringTable.aoCfdEPgSSX(-1837229794 ^ -1838018708))
            {
                result = Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216647986);
            }
            else if (key == Strings.StringTable.aoCfdEPgSSX(312381408 ^ 312077704))
            {
                result = Strings.StringTable.aoCfdEPgSSX(-378817279 ^ -379511115);
            }
            else if (key == Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685801459))
            {
                result = Strings.StringTable.aoCfdEPgSSX(2075488206 ^ 2076165138);
            }
            else if (key == Strings.StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -554618253))
            {
                result = Strings.StringTable.aoCfdEPgSSX(1726716696 ^ 1728044346);
            }
            else if (key == Strings.StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621113851))
            {
                result = Strings.StringTable.aoCfdEPgSSX(1834076297 ^ 1833297941);
            }
            else if (key == Strings.StringTable.aoCfdEPgSSX(1629788559 ^ 1630420643))
            {
                result = Strings.StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 4054807);
            }
            else if (key == Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 217019414))
            {
                result = Strings.StringTable.aoCfdEPgSSX(-255955149 ^ -257273887);
            }
            else if (key == Strings.StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150717908))
            {
                result = Strings.StringTable.aoCfdEPgSSX(-1980055168 ^ -1980856392);
            }
            else if (key == Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515551763)
                || key == Strings.StringTable.aoCfdEPgSSX(1570277292 ^ 1570500360))
            {
                // These two keys are recognised but deliberately map to an empty result, which a
                // caller cannot tell apart from an unmatched key.
                result = "";
            }
            else if (key == Strings.StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684931294))
            {
                result = Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 35020304);
            }
            else
            {
                // Only reached when no fixed entry matched; the tax text is read at call time, so
                // the fallback follows the current value of DisplayData.TaxText.
                string taxWithSuffix = DisplayData.TaxText + Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -814590166);
                string taxText = DisplayData.TaxText;
                if (key == taxWithSuffix)
                {
                    result = Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 158729490);
                }
                // This check is not chained to the previous one, so if both comparisons succeed
                // this assignment overwrites the earlier result.
                if (key == taxText)
                {
                    result = Strings.StringTable.aoCfdEPgSSX(unchecked(-1907073921 + -2048508688) ^ 338606547);
                }
            }
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the component container only on explicit disposal; the null check covers a
            // form that never created one.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in every case so the base form frees its own window and resources.
            base.Dispose(disposing);
        }
    }
}
