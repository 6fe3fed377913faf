namespace LorreRix.Report
{
    /// <summary>
    /// The assets bought between two dates.
    /// </summary>
    public class AssetReportForm : TableReportForm
    {
        public AssetReportForm()
        {
            Text = "گزارش اموال";
            ReportTitle = Text;
            // DateField uses the A alias of the query below, so renaming the alias means changing
            // both.
            DateField = "A.[Date]";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("کد", "ID", ColumnKind.Text);
            AddColumn("نام", "Name", ColumnKind.Text);
            AddColumn("تاریخ", "Date", ColumnKind.Date);
            AddColumn("مبلغ", "Price", ColumnKind.Amount);
            AddColumn("توضیحات", "Description", ColumnKind.Text);
            Query = "SELECT A.ID, A.Name, A.[Date], A.Price, A.Description FROM Asset AS A WHERE :filter{where} ORDER BY A.[Date], A.ID";
        }
    }
}
