namespace LorreRix.Report
{
    /// <summary>
    /// What came into and went out of the stores between two dates per product, and what remains, by store.
    /// </summary>
    public class ProductInvReportForm : TableReportForm
    {
        public ProductInvReportForm()
        {
            Text = "گزارش موجودی کالا";
            ReportTitle = Text;
            DateField = "D.[Date]";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("کد کالا", "PartNumber", ColumnKind.Text);
            AddColumn("نام کالا", "Name", ColumnKind.Text);
            AddColumn("وارده", "QtyIn", ColumnKind.Quantity);
            AddColumn("صادره", "QtyOut", ColumnKind.Quantity);
            AddColumn("مانده", "Stock", ColumnKind.Quantity);
            // QtyOut sums raw quantities, and Stock sums quantity times InOrOut. With InOrOut at 1
            // or -1, 10 in and 4 out give 10, 4 and 6. Grouping by G.ID keeps products with the
            // same name apart.
            Query = "SELECT G.PartNumber, G.Name, SUM(IIF(O.InOrOut > 0, PD.DimensionQty, 0)) AS QtyIn, SUM(IIF(O.InOrOut < 0, PD.DimensionQty, 0)) AS QtyOut, SUM(PD.DimensionQty * O.InOrOut) AS Stock FROM "
                + StockTables + " WHERE :filter{where} GROUP BY G.ID, G.PartNumber, G.Name ORDER BY G.Name";
            FilterTitle = "انبار";
            FilterField = "D.StockID";
            FilterQuery = "SELECT ID, Name FROM Warehouse ORDER BY Name";
        }
    }
}
