namespace LorreRix.Report
{
    /// <summary>
    /// The income documents between two dates, by income type.
    /// </summary>
    public class IncomeReportForm : TableReportForm
    {
        public IncomeReportForm()
        {
            Text = "گزارش درآمدها";
            SetFinanceReport(Text, "Income", "IncomeType");
        }
    }
}
