namespace LorreRix.Report
{
    /// <summary>
    /// The transfers between stores and their rows between two dates, by product.
    /// </summary>
    public class TransferReportForm : TableReportForm
    {
        public TransferReportForm()
        {
            Text = "گزارش انتقال بین انبارها";
            ReportTitle = Text;
            DateField = "T.[Date]";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("شماره", "ID", ColumnKind.Text);
            AddColumn("تاریخ", "Date", ColumnKind.Date);
            AddColumn("از انبار", "FromStore", ColumnKind.Text);
            AddColumn("به انبار", "ToStore", ColumnKind.Text);
            AddColumn("کالا", "ProductName", ColumnKind.Text);
            AddColumn("تعداد", "Qty", ColumnKind.Quantity);
            AddColumn("توضیحات", "Description", ColumnKind.Text);
            // Both stores are LEFT JOINs on Warehouse, so a transfer with an unmatched store still
            // shows, with that name empty.
            Query = "SELECT T.ID, T.[Date], W1.Name AS FromStore, W2.Name AS ToStore, G.Name AS ProductName, TR.Qty, T.Description FROM (((Transfer AS T INNER JOIN TransferRow AS TR ON TR.TransferID = T.ID) INNER JOIN Product AS G ON TR.ProductID = G.ID) LEFT JOIN Warehouse AS W1 ON T.FromStoreID = W1.ID) LEFT JOIN Warehouse AS W2 ON T.ToStoreID = W2.ID WHERE :filter{where} ORDER BY T.[Date], T.ID";
            // The filter field uses the TR alias from Query and must change with it.
            SetProductFilter("TR.ProductID", 0);
        }
    }
}
