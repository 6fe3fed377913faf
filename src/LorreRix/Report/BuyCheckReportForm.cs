using ValdaLor.Classes;

namespace LorreRix.Report
{
    /// <summary>
    /// The cheques given with purchases (the cheques whose FinanceType is the purchase code) due between two dates, by person.
    /// </summary>
    public class BuyCheckReportForm : TableReportForm
    {
        public BuyCheckReportForm()
        {
            Text = "گزارش چک های پرداختی";
            SetCheckReport(Text, Settings.PurchaseType.PurchaseCode);
        }
    }
}
