namespace LorreRix.Report
{
    /// <summary>
    /// The transit records between two dates, by person.
    /// </summary>
    public class TransitReportForm : TableReportForm
    {
        public TransitReportForm()
        {
            Text = "گزارش حمل و نقل";
            SetPersonTitleReport(Text, "Transit");
        }
    }
}
