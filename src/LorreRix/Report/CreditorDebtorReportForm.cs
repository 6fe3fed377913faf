namespace LorreRix.Report
{
    /// <summary>
    /// The creditor and debtor documents between two dates, each side in its own column, by
    /// person.
    /// </summary>
    public class CreditorDebtorReportForm : TableReportForm
    {
        public CreditorDebtorReportForm()
        {
            Text = "گزارش بستانکاران و بدهکاران";
            ReportTitle = Text;
            DateField = "F.docDat";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("نوع سند", "Kind", ColumnKind.Text);
            AddColumn("شماره", "docNum", ColumnKind.Text);
            AddColumn("تاریخ", "docDat", ColumnKind.Date);
            AddColumn("شخص", "PName+PFamily", ColumnKind.Text);
            AddColumn("توضیحات", "docExp", ColumnKind.Text);
            AddColumn("بستانکار", "CreAmount", ColumnKind.Amount);
            AddColumn("بدهکار", "DebAmount", ColumnKind.Amount);
            FilterTitle = "شخص";
            FilterField = "F.cusID";
            // Both tables are aliased F, so FilterField F.cusID and DateField F.docDat apply to
            // creditor and debtor rows alike.
            FilterQuery = PersonQuery;
        }

        protected override void ReadRows()
        {
            // Creditor rows carry their amount in CreAmount with 0 as debt, and debtor rows the
            // reverse, so each row fills one side only.
            ReadQuery("SELECT 'بستانکار' AS Kind, F.docNum, F.docDat, P.cusName AS PName, P.cusFamily AS PFamily, F.docExp, F.docPri AS CreAmount, 0 AS DebAmount FROM Creditor AS F LEFT JOIN cusPerslist AS P ON F.cusID = P.cusID WHERE :filter{where} ORDER BY F.docDat, F.docNum", SelectedFilter);
            ReadQuery("SELECT 'بدهکار' AS Kind, F.docNum, F.docDat, P.cusName AS PName, P.cusFamily AS PFamily, F.docExp, 0 AS CreAmount, F.docPri AS DebAmount FROM Debtor AS F LEFT JOIN cusPerslist AS P ON F.cusID = P.cusID WHERE :filter{where} ORDER BY F.docDat, F.docNum", SelectedFilter);
        }
    }
}
