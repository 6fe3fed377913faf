using LorreRix.Report;
using ValdaLor.Code;

namespace LorreRix.Charting
{
    /// <summary>
    /// The chart of the invoices of one kind (sales first) between two dates: their total of
    /// each day.
    /// </summary>
    public class FactorChartForm : TableReportForm
    {
        public FactorChartForm()
        {
            Text = "نمودار فاکتورها";
            ReportTitle = Text;
            DateField = "F.DocDate";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("تاریخ", "", ColumnKind.Text);
            AddColumn("مبلغ", "", ColumnKind.Amount);
            FilterTitle = "نوع فاکتور";
            FilterField = "F.FactorType";
            // Each option's ID is the DocTypes value that is compared with F.FactorType.
            FilterOptions.Add(new ReportOption { ID = (int)DocTypes.BuyFactor, Text = "فاکتور خرید" });
            FilterOptions.Add(new ReportOption { ID = (int)DocTypes.SellFactor, Text = "فاکتور فروش" });
            FilterOptions.Add(new ReportOption { ID = (int)DocTypes.ReturnFactor, Text = "برگشت از فروش" });
            FilterOptions.Add(new ReportOption { ID = (int)DocTypes.BackFactor, Text = "برگشت از خرید" });
            FilterOptions.Add(new ReportOption { ID = (int)DocTypes.PreSellFactor, Text = "پیش فاکتور" });
            // Sales invoices are the kind chosen when the form opens.
            InitialFilter = (int)DocTypes.SellFactor;
        }

        protected override void ReadRows()
        {
            // Ordered by F.DocDate so each day's invoices come together for that day's total.
            // :filter{where} is where the date and kind conditions go.
            ReadDailyChart("SELECT F.DocDate, F.TotalPrice FROM Factors AS F WHERE :filter{where} ORDER BY F.DocDate", SelectedFilter);
        }
    }
}
