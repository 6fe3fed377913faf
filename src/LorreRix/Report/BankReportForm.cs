namespace LorreRix.Report
{
    /// <summary>
    /// The received and paid documents between two dates that went through a bank (card terminal,
    /// cheque or transfer), by payment way.
    /// </summary>
    public class BankReportForm : TableReportForm
    {
        public BankReportForm()
        {
            Text = "گزارش بانک";
            ReportTitle = Text;
            DateField = "F.docDat";
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("نوع سند", "Kind", ColumnKind.Text);
            AddColumn("شماره", "docNum", ColumnKind.Text);
            AddColumn("تاریخ", "docDat", ColumnKind.Date);
            AddColumn("شخص", "PName+PFamily", ColumnKind.Text);
            AddColumn("نحوه پرداخت", "de", ColumnKind.Way);
            AddColumn("توضیحات", "docExp", ColumnKind.Text);
            AddColumn("واریز", "InAmount", ColumnKind.Amount);
            AddColumn("برداشت", "OutAmount", ColumnKind.Amount);
            FilterTitle = "نحوه پرداخت";
            FilterField = "F.de";
            // Only payment ways 2 to 4 are offered, and both queries keep only de > 1, so way 1
            // never appears in this report.
            for (int way = 2; way <= 4; way++)
                FilterOptions.Add(new ReportOption { ID = way, Text = WayName(way.ToString()) });
        }

        protected override void ReadRows()
        {
            // Receipts are read before payments, each sorted by date within its own query. The
            // unused amount side is 0, so each row fills only the deposit or the withdrawal
            // column.
            ReadQuery("SELECT 'دریافت' AS Kind, F.docNum, F.docDat, P.cusName AS PName, P.cusFamily AS PFamily, F.de, F.docExp, F.docPri AS InAmount, 0 AS OutAmount FROM docRec AS F LEFT JOIN cusPerslist AS P ON F.cusID = P.cusID WHERE F.de > 1 AND :filter{where} ORDER BY F.docDat, F.docNum", SelectedFilter);
            ReadQuery("SELECT 'پرداخت' AS Kind, F.docNum, F.docDat, P.cusName AS PName, P.cusFamily AS PFamily, F.de, F.docExp, 0 AS InAmount, F.docPri AS OutAmount FROM docPay AS F LEFT JOIN cusPerslist AS P ON F.cusID = P.cusID WHERE F.de > 1 AND :filter{where} ORDER BY F.docDat, F.docNum", SelectedFilter);
        }
    }
}
