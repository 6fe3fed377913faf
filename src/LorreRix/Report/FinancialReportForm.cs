namespace LorreRix.Report
{
    /// <summary>
    /// All the financial documents between two dates, each with its kind, by kind.
    /// </summary>
    public class FinancialReportForm : TableReportForm
    {
        /// <summary>
        /// Tables and Kinds are paired by index and must keep the same length and order. A filter
        /// option's ID is its index plus one, so Income is 3.
        /// </summary>
        private static readonly string[] Tables = { "docRec", "docPay", "Income", "Cost", "docHar", "docFun" };
        private static readonly string[] Kinds = { "دریافت", "پرداخت", "درآمد", "هزینه", "برداشت", "تنخواه" };

        public FinancialReportForm()
        {
            Text = "گزارش اسناد مالی";
            ReportTitle = Text;
            DateField = "F.docDat";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("نوع سند", "Kind", ColumnKind.Text);
            AddColumn("شماره", "docNum", ColumnKind.Text);
            AddColumn("تاریخ", "docDat", ColumnKind.Date);
            AddColumn("شخص", "PName+PFamily", ColumnKind.Text);
            AddColumn("نحوه پرداخت", "de", ColumnKind.Way);
            AddColumn("مبلغ", "docPri", ColumnKind.Amount);
            AddColumn("توضیحات", "docExp", ColumnKind.Text);
            FilterTitle = "نوع سند";
            for (int i = 0; i < Tables.Length; i++)
                FilterOptions.Add(new ReportOption { ID = i + 1, Text = Kinds[i] });
        }

        protected override void ReadRows()
        {
            for (int i = 0; i < Tables.Length; i++)
            {
                // A filter of 0 reads every table. Otherwise only the table whose ID matches is
                // read.
                if (SelectedFilter != 0 && SelectedFilter != i + 1)
                    continue;
                // The kind filter is already applied by skipping tables, so 0 is passed instead of
                // SelectedFilter.
                ReadQuery("SELECT '" + Kinds[i] + "' AS Kind, F.docNum, F.docDat, P.cusName AS PName, P.cusFamily AS PFamily, F.de, F.docPri, F.docExp FROM "
                    + Tables[i] + " AS F LEFT JOIN cusPerslist AS P ON F.cusID = P.cusID WHERE :filter{where} ORDER BY F.docDat, F.docNum", 0);
            }
        }
    }
}
