namespace LorreRix.Report
{
    /// <summary>
    /// The services and their prices.
    /// </summary>
    public class ServiceReportForm : TableReportForm
    {
        public ServiceReportForm()
        {
            Text = "گزارش خدمات";
            ReportTitle = Text;
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("کد", "ID", ColumnKind.Text);
            AddColumn("عنوان خدمت", "Name", ColumnKind.Text);
            AddColumn("مبلغ", "Price", ColumnKind.Price);
            // The services have no date of their own, so the range does not narrow them.
            Query = "SELECT S.ID, S.Name, S.Price FROM Service AS S ORDER BY S.Name";
        }
    }
}
