/*
 * Defines three private helper types nested in AllFactorReportForm: a factor label pairing an id
 * with a name, an account option, and a flat report row of dates, text fields and double amounts.
 * The two small types override ToString so that formatting them as text yields their name or
 * title.
 */
using System;
using ValdaLor.Forms;

namespace LorreRix.Report
{
    public partial class AllFactorReportForm : LocalForm
    {

        private class FactorLabel
        {
            public int Id;
            public string Name;

            /// <summary>
            /// Formatting a label as text shows only Name and never Id; an unset Name yields null.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// As a struct, assigning or passing an option copies all four fields.
        /// </summary>
        private struct AccountOption
        {
            public int Level;
            public string Title;
            public int ItemCount;
            public string Remarks;

            public override string ToString()
            {
                return Title;
            }
        }

        /// <summary>
        /// As a struct, each assignment or pass-by-value copies every field of the row.
        /// </summary>
        private struct FactorReportRow
        {
            public DateTime PeriodStart;
            public DateTime PeriodEnd;
            public string Code;
            public string Category;
            public string Description;
            public string Unit;
            public DateTime PostedDate;
            public string Account;
            public string Voucher;
            public string Counterparty;
            public string Department;
            public string Project;
            public string Currency;
            public string Status;
            public string Memo;
            public string Reference;
            public double OpeningBalance;
            public double Debit;
            public double Credit;
            public string TaxCode;
            public double ClosingBalance;
            public double Quantity;
            public double UnitPrice;
            public double Amount;
            public double Total;
            public string Notes;
            public string Tag;
        }
    }
}
