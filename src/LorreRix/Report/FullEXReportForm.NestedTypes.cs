/*
 * Nested types pair an integer with display text, and ToString returns the text, which WinForms
 * list controls show when no DisplayMember is set.
 */
using System.Windows.Forms;
using ValdaLor;
using ValdaLor.Forms;
using LorreRix.Report;

namespace LorreRix.Report
{
    public partial class FullEXReportForm : LocalForm
    {

        /// <summary>
        /// As a struct, each copy holds its own fields, so editing a copy leaves the original
        /// unchanged.
        /// </summary>
        private struct CompanyItem
        {
            public int Key;
            public string Text;

            public override string ToString()
            {
                return Text;
            }
        }

        private class LookupItem
        {

            public int Id;
            public string Label;

            public override string ToString()
            {
                return Label;
            }
        }
    }
}
