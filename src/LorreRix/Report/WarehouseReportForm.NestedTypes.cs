/*
 * Declares two private nested types, each pairing a number with text, whose ToString returns only
 * that text.
 */
using ValdaLor.Forms;//LocalForm
using System.Windows.Forms;

namespace LorreRix.Report
{
    public partial class WarehouseReportForm : LocalForm
    {
        #region Nested Types

        private class LocationOption
        {
            public int LineNumber;
            public string LineText;

            /// <summary>
            /// Anything that formats an instance through ToString shows only LineText, never
            /// LineNumber.
            /// </summary>
            public override string ToString()
            {
                return LineText;
            }
        }

        /// <summary>
        /// Being a struct, a default ReportCell has ColumnIndex 0 and null CellText.
        /// </summary>
        private struct ReportCell
        {
            public int ColumnIndex;
            public string CellText;

            public override string ToString()
            {
                return CellText;
            }
        }

        #endregion Nested Types
    }
}
