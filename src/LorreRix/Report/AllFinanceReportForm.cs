using ValdaLor.Code;

namespace LorreRix.Report
{
    /// <summary>
    /// The received, paid, harvest or fund documents between two dates, by person.
    /// </summary>
    public class AllFinanceReportForm : TableReportForm
    {
        public AllFinanceReportForm(DocTypes docType)
        {
            // Each document type reads its own table. Any type not listed here leaves the title
            // and the report unset.
            switch (docType)
            {
                case DocTypes.Received:
                    Text = "گزارش دریافت ها";
                    SetFinanceReport(Text, "docRec", "");
                    break;
                case DocTypes.Pay:
                    Text = "گزارش پرداخت ها";
                    SetFinanceReport(Text, "docPay", "");
                    break;
                case DocTypes.Harvest:
                    Text = "گزارش برداشت ها";
                    SetFinanceReport(Text, "docHar", "");
                    break;
                case DocTypes.Fund:
                    Text = "گزارش تنخواه";
                    SetFinanceReport(Text, "docFun", "");
                    break;
            }
        }
    }
}
