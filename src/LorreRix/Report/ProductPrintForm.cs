using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Code;

namespace LorreRix.Report
{
    /// <summary>
    /// The printable list of the products (or of the one selected) with their prices and stock.
    /// </summary>
    public class ProductPrintForm : ProductReportForm
    {
        public ProductPrintForm(int productId)
            : base(productId)
        {
        }

        protected override string ReportTitle
        {
            get { return "فهرست کالاها"; }
        }

        protected override string[] Columns
        {
            get { return new[] { "ردیف", "کد کالا", "نام کالا", "گروه", "واحد", "قیمت خرید", "قیمت فروش", "موجودی" }; }
        }

        protected override string Query
        {
            get
            {
                return "SELECT Product.PartNumber, Product.Name, ProductGroup.Name AS GroupName, Unit.Name AS UnitName, Product.BuyPrice, Product.SellPrice," +
                       " (SELECT SUM(ProductDoc.DimensionQty * OutgType.InOrOut) FROM (ProductDoc INNER JOIN Doc ON ProductDoc.DocID = Doc.Id) INNER JOIN OutgType ON Doc.OutgTypeID = OutgType.ID" +
                       " WHERE ProductDoc.ProductProductUnitID = Product.ID) AS Stock" +
                       " FROM (Product LEFT JOIN ProductGroup ON Product.GroupID = ProductGroup.ID) LEFT JOIN Unit ON Product.UnitID = Unit.ID" +
                       " WHERE (Product.ID = ? OR ? = 0) ORDER BY Product.ID";
            }
        }

        protected override string[] ReadRow(OleDbDataReader reader, int number)
        {
            return new[]
            {
                number.ToString(), reader["PartNumber"].ToString(), reader["Name"].ToString(), reader["GroupName"].ToString(),
                reader["UnitName"].ToString(), Utils.ToNumberString(ToDouble(reader["BuyPrice"]), true),
                Utils.ToNumberString(ToDouble(reader["SellPrice"]), true), Utils.ToNumberString(ToDouble(reader["Stock"]), false)
            };
        }
    }
}
