namespace LorreRix.Report
{
    /// <summary>
    /// The cost documents between two dates, by cost type.
    /// </summary>
    public class CostReportForm : TableReportForm
    {
        public CostReportForm()
        {
            Text = "گزارش هزینه ها";
            SetFinanceReport(Text, "Cost", "CostType");
        }
    }
}
