using System;
using System.Collections.Generic;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace LorreRix.Report
{
    /// <summary>
    /// The invoice report of one type: its constructor, fields and the pieces of its query.
    /// </summary>
    public partial class AllFactorReportForm : LocalForm
    {
        private List<string> checkedItemNames = new List<string>();
        private List<string[]> reportRows = new List<string[]>();
        private DocTypes docType;
        private bool Asc1Detail;
        private bool Asc2Detail;

        public AllFactorReportForm(DocTypes type)
        {
            docType = type;
            InitializeComponent();
            ValdaLor.Classes.ControlTools.SetFormFont(this);
            Text = TypeReportTitle();
            // The status and balance columns exist only where BuildItemReport fills them.
            if (Config.AppSetup.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Factor
                && Config.AppSetup.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Taxpayer
                && Config.AppSetup.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Asset
                && docType != DocTypes.PreSellFactor)
                columnList.Items.AddRange(new object[] { "وضعیت", "مانده حساب" });
            for (int i = 0; i < columnList.Items.Count; i++)
                columnList.SetItemChecked(i, true);
            foreach (System.Windows.Forms.ComboBox combo in new[] { firstFilterCombo, secondFilterCombo, thirdFilterCombo })
            {
                combo.Items.Add("همه");
                combo.SelectedIndex = 0;
            }
            reportTypeCombo.SelectedIndex = 0;
            viewModeComboBox.SelectedIndex = 0;
            startDatePicker.Value = DateTime.Today.AddMonths(-1);
            endDatePicker.Value = DateTime.Today;
        }

        /// <summary>
        /// The report's title for its invoice type.
        /// </summary>
        private string TypeReportTitle()
        {
            if (docType == DocTypes.Factor)
                return "گزارش فاکتورها";
            return "گزارش " + LorreRix.Factor.FactorPrintForm.TypeTitle(docType);
        }

        /// <summary>
        /// The account title that an account box names.
        /// </summary>
        private string AccountTitle(string text)
        {
            return text.Trim();
        }

        /// <summary>
        /// The report of the other report type; only the item report has a builder.
        /// </summary>
        private void BuildOtherReport()
        {
            BuildItemReport();
        }

        private string FactorsTable()
        {
            return "Factors";
        }

        private string TaxFactorsTable()
        {
            return "TaxFactors";
        }

        /// <summary>
        /// Keeps the invoices of the report's type.
        /// </summary>
        private string TypeFilter()
        {
            return " AND FactorType=" + ((int)docType).ToString();
        }

        /// <summary>
        /// The state text of an invoice that has no settlement.
        /// </summary>
        private string StateText(string value, string factorState)
        {
            return value;
        }
    }
}
