namespace LorreRix.Report
{
    /// <summary>
    /// The manufactures between two dates, by formula.
    /// </summary>
    public class ManufactureReportForm : TableReportForm
    {
        public ManufactureReportForm()
        {
            Text = "گزارش تولید";
            ReportTitle = Text;
            // The brackets keep Date read as a column name in the date filter.
            DateField = "M.[Date]";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("شماره", "ID", ColumnKind.Text);
            AddColumn("تاریخ", "Date", ColumnKind.Date);
            AddColumn("فرمول", "FormulaTitle", ColumnKind.Text);
            AddColumn("کالا", "ProductName", ColumnKind.Text);
            AddColumn("انبار", "StoreName", ColumnKind.Text);
            AddColumn("تعداد", "Qty", ColumnKind.Quantity);
            AddColumn("توضیحات", "Description", ColumnKind.Text);
            // The inner joins drop any manufacture whose formula or product row is missing, while
            // the left join to Warehouse keeps manufactures without a store, with an empty store
            // name.
            Query = "SELECT M.ID, M.[Date], F.Title AS FormulaTitle, G.Name AS ProductName, W.Name AS StoreName, M.Qty, M.Description FROM ((Manufacture AS M INNER JOIN Formula AS F ON M.FormulaID = F.ID) INNER JOIN Product AS G ON F.ProductID = G.ID) LEFT JOIN Warehouse AS W ON M.StoreID = W.ID WHERE :filter{where} ORDER BY M.[Date], M.ID";
            FilterTitle = "فرمول";
            FilterField = "M.FormulaID";
            FilterQuery = "SELECT ID, Title FROM Formula ORDER BY Title";
        }
    }
}
