namespace LorreRix.Report
{
    /// <summary>
    /// The profit of the products sold between two dates: their sell amount against their buy price, by customer.
    /// </summary>
    public class ProfitReportForm : TableReportForm
    {
        public ProfitReportForm()
        {
            Text = "گزارش سود و زیان فروش";
            ReportTitle = Text;
            DateField = "F.DocDate";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("کد کالا", "PartNumber", ColumnKind.Text);
            AddColumn("نام کالا", "Name", ColumnKind.Text);
            AddColumn("تعداد", "Qty", ColumnKind.Quantity);
            AddColumn("مبلغ فروش", "SellAmount", ColumnKind.Amount);
            AddColumn("بهای خرید", "BuyAmount", ColumnKind.Amount);
            AddColumn("سود", "Profit", ColumnKind.Amount);
            // A null discount counts as 0. Quantity 2 at 50 with discount 10 gives 90. It is
            // written once so SellAmount and Profit use the same expression.
            string sell = "(R.Qty * R.Price - IIF(R.Discount IS NULL, 0, R.Discount))";
            // Profit repeats both sums rather than naming the aliases. The buy cost uses the
            // product's current BuyPrice.
            Query = "SELECT G.PartNumber, G.Name, SUM(R.Qty) AS Qty, SUM" + sell + " AS SellAmount, SUM(R.Qty * G.BuyPrice) AS BuyAmount, SUM" + sell + " - SUM(R.Qty * G.BuyPrice) AS Profit FROM (FactorRow AS R INNER JOIN Factors AS F ON R.FactorID = F.DocNo AND R.FactorType = F.FactorType) INNER JOIN Product AS G ON R.ProductID = G.ID WHERE F.FactorType = "
                + ((int)ValdaLor.Code.DocTypes.SellFactor).ToString() + " AND :filter{where} GROUP BY G.ID, G.PartNumber, G.Name ORDER BY G.Name";
            // The rows are per product, but the filter narrows them to one buyer's invoices.
            FilterTitle = "شخص";
            FilterField = "F.PersonID";
            FilterQuery = PersonQuery;
        }
    }
}
