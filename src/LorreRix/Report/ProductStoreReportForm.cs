namespace LorreRix.Report
{
    /// <summary>
    /// The stock of each product in each store from the documents between two dates, by product.
    /// </summary>
    public class ProductStoreReportForm : TableReportForm
    {
        public ProductStoreReportForm()
        {
            Text = "گزارش موجودی کالا در انبارها";
            ReportTitle = Text;
            DateField = "D.[Date]";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("انبار", "StoreName", ColumnKind.Text);
            AddColumn("کد کالا", "PartNumber", ColumnKind.Text);
            AddColumn("نام کالا", "Name", ColumnKind.Text);
            AddColumn("موجودی", "Stock", ColumnKind.Quantity);
            // The parentheses let the Warehouse join follow the joins in StockTables. The left
            // join keeps stock with no store under an empty store name.
            Query = "SELECT W.Name AS StoreName, G.PartNumber, G.Name, SUM(PD.DimensionQty * O.InOrOut) AS Stock FROM (" + StockTables
                + ") LEFT JOIN Warehouse AS W ON D.StockID = W.ID WHERE :filter{where} GROUP BY W.ID, W.Name, G.ID, G.PartNumber, G.Name ORDER BY W.Name, G.Name";
            // The filter is on the product ID. 0 picks no single product.
            SetProductFilter("G.ID", 0);
        }
    }
}
