namespace LorreRix.Report
{
    /// <summary>
    /// The stock of each product with its buy and sell prices and their value, by product group.
    /// </summary>
    public class ProductPriceInvReportForm : TableReportForm
    {
        public ProductPriceInvReportForm()
        {
            Text = "گزارش ارزش موجودی کالا";
            ReportTitle = Text;
            DateField = "D.[Date]";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("کد کالا", "PartNumber", ColumnKind.Text);
            AddColumn("نام کالا", "Name", ColumnKind.Text);
            AddColumn("قیمت خرید", "BuyPrice", ColumnKind.Price);
            AddColumn("قیمت فروش", "SellPrice", ColumnKind.Price);
            AddColumn("موجودی", "Stock", ColumnKind.Quantity);
            AddColumn("ارزش خرید", "BuyValue", ColumnKind.Amount);
            AddColumn("ارزش فروش", "SellValue", ColumnKind.Amount);
            // The values use the product's current prices, not the prices on the documents. Stock
            // 6 at buy price 20 gives 120. The prices are grouped so they can stand outside the
            // sums.
            Query = "SELECT G.PartNumber, G.Name, G.BuyPrice, G.SellPrice, SUM(PD.DimensionQty * O.InOrOut) AS Stock, SUM(PD.DimensionQty * O.InOrOut) * G.BuyPrice AS BuyValue, SUM(PD.DimensionQty * O.InOrOut) * G.SellPrice AS SellValue FROM "
                + StockTables + " WHERE :filter{where} GROUP BY G.ID, G.PartNumber, G.Name, G.BuyPrice, G.SellPrice ORDER BY G.Name";
            FilterTitle = "گروه کالا";
            FilterField = "G.GroupID";
            FilterQuery = "SELECT ID, Name FROM ProductGroup ORDER BY Name";
        }
    }
}
