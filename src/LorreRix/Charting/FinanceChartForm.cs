using LorreRix.Report;

namespace LorreRix.Charting
{
    /// <summary>
    /// The chart of the financial documents of one kind (receipts first) between two dates:
    /// their total of each day.
    /// </summary>
    public class FinanceChartForm : TableReportForm
    {
        private static readonly string[] Tables = { "docRec", "docPay", "Income", "Cost", "docHar", "docFun" };
        private static readonly string[] Kinds = { "دریافت", "پرداخت", "درآمد", "هزینه", "برداشت", "تنخواه" };

        public FinanceChartForm()
        {
            Text = "نمودار اسناد مالی";
            ReportTitle = Text;
            DateField = "F.docDat";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("تاریخ", "", ColumnKind.Text);
            AddColumn("مبلغ", "", ColumnKind.Amount);
            FilterTitle = "نوع سند";
            for (int i = 0; i < Tables.Length; i++)
                FilterOptions.Add(new ReportOption { ID = i + 1, Text = Kinds[i] });
            InitialFilter = 1;
        }

        protected override void ReadRows()
        {
            // The kind chooses the table; "all" draws the receipts.
            string table = Tables[SelectedFilter == 0 ? 0 : SelectedFilter - 1];
            ReadDailyChart("SELECT F.docDat, F.docPri FROM " + table + " AS F WHERE :filter ORDER BY F.docDat", 0);
        }
    }
}
