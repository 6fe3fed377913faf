namespace LorreRix.Report
{
    /// <summary>
    /// The dealings between two dates, by person.
    /// </summary>
    public class DealingReportForm : TableReportForm
    {
        public DealingReportForm()
        {
            Text = "گزارش معاملات";
            SetPersonTitleReport(Text, "Dealing");
        }
    }
}
