using ValdaLor.Code;

namespace LorreRix.Report
{
    /// <summary>
    /// The stock card of all products: every storehouse row between two dates with what came in,
    /// what went out and the product's balance after it, by product.
    /// </summary>
    public class KardeksInvReportForm : TableReportForm
    {
        public KardeksInvReportForm()
        {
            Text = "کاردکس کالا";
            ReportTitle = Text;
            DateField = "D.[Date]";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("کالا", "ProductName", ColumnKind.Text);
            AddColumn("شماره سند", "No", ColumnKind.Text);
            AddColumn("تاریخ", "Date", ColumnKind.Date);
            AddColumn("نوع سند", "TypeName", ColumnKind.Text);
            AddColumn("انبار", "StoreName", ColumnKind.Text);
            AddColumn("وارده", "QtyIn", ColumnKind.Quantity);
            AddColumn("صادره", "QtyOut", ColumnKind.Quantity);
            AddColumn("مانده", "", ColumnKind.Text);
            Query = "SELECT G.ID AS ProductID, G.Name AS ProductName, D.[No], D.[Date], O.Name AS TypeName, W.Name AS StoreName, IIF(O.InOrOut > 0, PD.DimensionQty, 0) AS QtyIn, IIF(O.InOrOut < 0, PD.DimensionQty, 0) AS QtyOut FROM ("
                + StockTables + ") LEFT JOIN Warehouse AS W ON D.StockID = W.ID WHERE :filter{where} ORDER BY G.Name, G.ID, D.[Date], D.Id";
            SetProductFilter("G.ID", 0);
        }

        protected override void ReadRows()
        {
            ReadWithBalance("ProductID", "QtyIn", "QtyOut", true);
        }
    }
}
