using ValdaLor.Classes;

namespace LorreRix.Report
{
    /// <summary>
    /// The cheques received with sales (the cheques whose FinanceType is the sale code) due between two dates, by person.
    /// </summary>
    public class SellCheckReportForm : TableReportForm
    {
        public SellCheckReportForm()
        {
            Text = "گزارش چک های دریافتی";
            SetCheckReport(Text, Settings.PosType.SaleCode);
        }
    }
}
