using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Code;

namespace LorreRix.Report
{
    /// <summary>
    /// The profit of the sale invoices' rows of one product (or of all with 0): the row's price
    /// less its discount, against the product's buy price.
    /// </summary>
    public class ProfitFactorReportForm : ProductReportForm
    {
        private double _profit;

        public ProfitFactorReportForm(int productId)
            : base(productId)
        {
        }

        protected override string ReportTitle
        {
            get { return "گزارش سود فاکتورهای فروش"; }
        }

        protected override string[] Columns
        {
            get { return new[] { "ردیف", "شماره فاکتور", "تاریخ", "کالا", "تعداد", "قیمت فروش", "قیمت خرید", "تخفیف", "سود" }; }
        }

        protected override string Query
        {
            get
            {
                return "SELECT Factors.DocNo, Factors.DocDate, Product.Name, FactorRow.Qty, FactorRow.Price, FactorRow.Discount, Product.BuyPrice" +
                       " FROM (FactorRow INNER JOIN Factors ON FactorRow.FactorID = Factors.DocNo AND FactorRow.FactorType = Factors.FactorType)" +
                       " INNER JOIN Product ON FactorRow.ProductID = Product.ID" +
                       " WHERE FactorRow.FactorType = " + (int)DocTypes.SellFactor + " AND (Product.ID = ? OR ? = 0) ORDER BY Factors.DocDate, Factors.DocNo";
            }
        }

        protected override string[] ReadRow(OleDbDataReader reader, int number)
        {
            if (number == 1)
                _profit = 0;
            var qty = ToDouble(reader["Qty"]);
            var discount = ToDouble(reader["Discount"]);
            var profit = (ToDouble(reader["Price"]) - ToDouble(reader["BuyPrice"])) * qty - discount;
            _profit += profit;
            return new[]
            {
                number.ToString(), reader["DocNo"].ToString(), Formatters.DateFormatter.ToPersianDateString((System.DateTime)reader["DocDate"]),
                reader["Name"].ToString(), Utils.ToNumberString(qty, false), Utils.ToNumberString(ToDouble(reader["Price"]), true),
                Utils.ToNumberString(ToDouble(reader["BuyPrice"]), true), Utils.ToNumberString(discount, true), Utils.ToNumberString(profit, true)
            };
        }

        protected override string[] Totals(List<string[]> rows)
        {
            if (rows.Count == 0)
                _profit = 0;
            return new[] { "جمع سود", Utils.ToNumberString(_profit, true) };
        }
    }
}
