namespace LorreRix.Report
{
    /// <summary>
    /// The printable list of the products (or of the one selected) with their prices and stock.
    /// </summary>
    public class ProductPrintForm : TableReportForm
    {
        public ProductPrintForm(int productId)
        {
            Text = "فهرست کالاها";
            ReportTitle = Text;
            ShowOnLoad = true;
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("کد کالا", "PartNumber", ColumnKind.Text);
            AddColumn("نام کالا", "Name", ColumnKind.Text);
            AddColumn("گروه", "GroupName", ColumnKind.Text);
            AddColumn("واحد", "UnitName", ColumnKind.Text);
            AddColumn("قیمت خرید", "BuyPrice", ColumnKind.Price);
            AddColumn("قیمت فروش", "SellPrice", ColumnKind.Price);
            AddColumn("موجودی", "Stock", ColumnKind.Quantity);
            // The products have no date of their own, so the range does not narrow them.
            Query = "SELECT Product.PartNumber, Product.Name, ProductGroup.Name AS GroupName, Unit.Name AS UnitName, Product.BuyPrice, Product.SellPrice," +
                    " (SELECT SUM(ProductDoc.DimensionQty * OutgType.InOrOut) FROM (ProductDoc INNER JOIN Doc ON ProductDoc.DocID = Doc.Id) INNER JOIN OutgType ON Doc.OutgTypeID = OutgType.ID" +
                    " WHERE ProductDoc.ProductProductUnitID = Product.ID) AS Stock" +
                    " FROM (Product LEFT JOIN ProductGroup ON Product.GroupID = ProductGroup.ID) LEFT JOIN Unit ON Product.UnitID = Unit.ID" +
                    " WHERE 1 = 1{where} ORDER BY Product.ID";
            SetProductFilter("Product.ID", productId);
        }
    }
}
