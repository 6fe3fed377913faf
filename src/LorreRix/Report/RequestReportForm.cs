namespace LorreRix.Report
{
    /// <summary>
    /// The product requests and their rows between two dates, by person.
    /// </summary>
    public class RequestReportForm : TableReportForm
    {
        public RequestReportForm()
        {
            Text = "گزارش درخواست کالا";
            ReportTitle = Text;
            // DateField and FilterField use the aliases R, RR and G from Query, so renaming an
            // alias there means changing them too.
            DateField = "R.[Date]";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("شماره", "ID", ColumnKind.Text);
            AddColumn("تاریخ", "Date", ColumnKind.Date);
            AddColumn("شخص", "PName+PFamily", ColumnKind.Text);
            AddColumn("کالا", "ProductName", ColumnKind.Text);
            AddColumn("تعداد", "Qty", ColumnKind.Quantity);
            AddColumn("توضیحات", "Description", ColumnKind.Text);
            // One line per request row; a request without rows or with an unmatched product is
            // dropped, while a missing person only blanks the name.
            Query = "SELECT R.ID, R.[Date], P.cusName AS PName, P.cusFamily AS PFamily, G.Name AS ProductName, RR.Qty, R.Description FROM ((Request AS R INNER JOIN RequestRow AS RR ON RR.RequestID = R.ID) INNER JOIN Product AS G ON RR.ProductID = G.ID) LEFT JOIN cusPerslist AS P ON R.PersonID = P.cusID WHERE :filter{where} ORDER BY R.[Date], R.ID";
            FilterTitle = "شخص";
            FilterField = "R.PersonID";
            FilterQuery = PersonQuery;
        }
    }
}
