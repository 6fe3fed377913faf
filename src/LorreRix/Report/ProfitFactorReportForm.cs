using ValdaLor.Code;

namespace LorreRix.Report
{
    /// <summary>
    /// The profit of the sale invoices' rows of one product (or of all with 0): the row's price
    /// less its discount, against the product's buy price.
    /// </summary>
    public class ProfitFactorReportForm : TableReportForm
    {
        public ProfitFactorReportForm(int productId)
        {
            Text = "گزارش سود فاکتورهای فروش";
            ReportTitle = Text;
            ShowOnLoad = true;
            DateField = "Factors.DocDate";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("شماره فاکتور", "DocNo", ColumnKind.Text);
            AddColumn("تاریخ", "DocDate", ColumnKind.Date);
            AddColumn("کالا", "Name", ColumnKind.Text);
            AddColumn("تعداد", "Qty", ColumnKind.Quantity);
            AddColumn("قیمت فروش", "Price", ColumnKind.Price);
            AddColumn("قیمت خرید", "BuyPrice", ColumnKind.Price);
            AddColumn("تخفیف", "Discount", ColumnKind.Price);
            AddColumn("سود", "Profit", ColumnKind.Amount);
            // The discount is taken once per row, not per unit. Price 120, buy price 100, quantity
            // 3 and discount 10 give 50. The join needs both FactorID and FactorType, since DocNo
            // alone is matched with the type.
            Query = "SELECT Factors.DocNo, Factors.DocDate, Product.Name, FactorRow.Qty, FactorRow.Price, Product.BuyPrice, FactorRow.Discount," +
                    " (FactorRow.Price - Product.BuyPrice) * FactorRow.Qty - FactorRow.Discount AS Profit" +
                    " FROM (FactorRow INNER JOIN Factors ON FactorRow.FactorID = Factors.DocNo AND FactorRow.FactorType = Factors.FactorType)" +
                    " INNER JOIN Product ON FactorRow.ProductID = Product.ID" +
                    " WHERE FactorRow.FactorType = " + (int)DocTypes.SellFactor + " AND :filter{where} ORDER BY Factors.DocDate, Factors.DocNo";
            // 0 reports the rows of all products.
            SetProductFilter("Product.ID", productId);
        }
    }
}
