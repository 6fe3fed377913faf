namespace LorreRix.Report
{
    /// <summary>
    /// The profit of the products manufactured between two dates: the buy price of their formula's parts against their sell price.
    /// </summary>
    public class ProfitManuProductReportForm : TableReportForm
    {
        public ProfitManuProductReportForm()
        {
            Text = "گزارش سود کالاهای تولیدی";
            ReportTitle = Text;
            DateField = "M.[Date]";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("شماره", "ID", ColumnKind.Text);
            AddColumn("تاریخ", "Date", ColumnKind.Date);
            AddColumn("کالا", "ProductName", ColumnKind.Text);
            AddColumn("تعداد", "Qty", ColumnKind.Quantity);
            AddColumn("بهای مواد", "CostValue", ColumnKind.Amount);
            AddColumn("ارزش فروش", "SellValue", ColumnKind.Amount);
            AddColumn("سود", "Profit", ColumnKind.Amount);
            // The parts cost their buy price; the product is valued at its sell price.
            string partsCost = "(SELECT SUM(FR.Qty * Q.BuyPrice) FROM FormulaRow AS FR INNER JOIN Product AS Q ON FR.ProductID = Q.ID WHERE FR.FormulaID = M.FormulaID)";
            Query = "SELECT M.ID, M.[Date], G.Name AS ProductName, M.Qty, M.Qty * " + partsCost + " AS CostValue, M.Qty * G.SellPrice AS SellValue, M.Qty * G.SellPrice - M.Qty * " + partsCost
                + " AS Profit FROM (Manufacture AS M INNER JOIN Formula AS F ON M.FormulaID = F.ID) INNER JOIN Product AS G ON F.ProductID = G.ID WHERE :filter{where} ORDER BY M.[Date], M.ID";
            SetProductFilter("F.ProductID", 0);
        }
    }
}
