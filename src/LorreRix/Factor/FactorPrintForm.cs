using System;
using System.Collections.Generic;
using System.Data.OleDb;
using Common;
using InvoicePrinting;
using LorreRix.Evidence;
using Reports;
using ValdaLor.Code;

namespace LorreRix.Factor
{
    /// <summary>
    /// Prints one invoice through the FactorReport builders: kind 1 the A4/A5 invoice, kind 2 the
    /// roll receipt, kind 3 the official invoice; each ends with the invoice's payments
    /// (CheckReport's section in the fonts of the kind's page).
    /// </summary>
    public class FactorPrintForm : LorreRix.Report.HtmlReportForm
    {
        private int factorId;
        private int kind;
        private DocTypes docType;

        public FactorPrintForm(int id, int kind, DocTypes docType)
        {
            factorId = id;
            this.kind = kind;
            this.docType = docType;
            Text = "چاپ فاکتور";
        }

        protected override string BuildHtml()
        {
            string title = TypeTitle(docType);
            string customer = "";
            string store = "";
            // Position in this list matters: values[i] fills labels[i]. Slot 0 is the number, 1
            // the date, 2 the store, 3 the total, 4 the discount, 5 the cash paid, 6 the payable,
            // 8 the description and 16 the balance; empty labels are slots left blank.
            List<string> labels = new List<string> { "شماره فاکتور: ", "تاریخ: ", "انبار: ", "جمع کل", "تخفیف", "پرداخت نقدی", "قابل پرداخت", "مبلغ به حروف", "توضیحات", "", "", "", "سود شما", "", "", "شناسه", "مانده حساب", "", "", "", "", "", "", "" };
            List<string> values = new List<string>();
            // One value per label, so the builders can pair them by index even where a value stays
            // empty.
            for (int i = 0; i < labels.Count; i++)
                values.Add("");
            List<string> columns = new List<string> { "RowCount", "کد کالا", "تعداد/مدت", "مبلغ قیمت", "تخفیف قیمت", "مبلغ قابل پرداخت" };
            List<string[]> rows = new List<string[]>();

            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("SELECT F.*, P.cusName, P.cusFamily, W.Name AS StoreName FROM (Factors AS F LEFT JOIN cusPerslist AS P ON F.PersonID = P.cusID) LEFT JOIN Warehouse AS W ON F.StoreID = W.ID WHERE F.DocNo = ? AND F.FactorType = ?", DatabaseHelper.Connection);
            command.Parameters.AddWithValue("@DocNo", factorId);
            command.Parameters.AddWithValue("@FactorType", (int)docType);
            OleDbDataReader reader = command.ExecuteReader();
            int personId = 0;
            double total = 0;
            // With no invoice of this number and type, every value stays empty, personId stays 0
            // and total stays 0.
            if (reader.Read())
            {
                customer = (reader["cusName"] + " " + reader["cusFamily"]).Trim();
                store = reader["StoreName"].ToString();
                // PersonID must hold a number here; an empty value makes int.Parse throw.
                personId = int.Parse(reader["PersonID"].ToString());
                values[0] = factorId.ToString();
                values[1] = Formatters.DateFormatter.ToPersianDate((DateTime)reader["DocDate"]);
                values[2] = store;
                values[3] = reader["Price"].ToString();
                values[4] = reader["Discount"].ToString();
                values[5] = reader["PayCash"].ToString();
                values[6] = reader["TotalPrice"].ToString();
                // The payable amount is parsed back from its text, so the payment section gets the
                // same figure the page shows.
                total = double.Parse(values[6]);
                values[8] = reader["Description"].ToString();
            }
            reader.Close();
            command = new OleDbCommand("SELECT R.Qty, R.Price, R.Discount, P.PartNumber, P.Name FROM FactorRow AS R LEFT JOIN Product AS P ON R.ProductID = P.ID WHERE R.FactorID = ? AND R.FactorType = ? ORDER BY R.ID", DatabaseHelper.Connection);
            command.Parameters.AddWithValue("@FactorID", factorId);
            command.Parameters.AddWithValue("@FactorType", (int)docType);
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                double qty = double.Parse(reader["Qty"].ToString());
                double price = double.Parse(reader["Price"].ToString());
                double discount = double.Parse(reader["Discount"].ToString());
                // The row discount is taken once from the whole line, not per unit: 3 × 1000 − 500
                // = 2500.
                rows.Add(new string[] { (rows.Count + 1).ToString(), (reader["PartNumber"] + " " + reader["Name"]).Trim(), qty.ToString(), price.ToString(), discount.ToString(), (qty * price - discount).ToString() });
            }
            reader.Close();
            // A person id of 0 means no party, so the balance is 0 and slot 16 stays blank.
            double balance = personId > 0 ? SalesCalculator.NameFormatter.GetBalance(personId) : 0;
            if (personId > 0)
                values[16] = balance.ToString();
            // Only setting 2 gives the A4 layout; any other value gives A5.
            bool isA4 = Utils.DisplayData.FactorPrint == 2;
            FinanceKind finance = FinanceKind.Of(docType);
            string payments = "";
            // The roll receipt gets the detailed payment section, and the other kinds get the one
            // sized to the page. A type with no FinanceKind prints no payments.
            if (finance != null && kind == 2)
                payments = CheckReport.BuildFinanceDetailReport(factorId, finance.FactorType, ValdaLor.Classes.Finance.GetFinanceFactor(finance.FactorType), PartyTitle(docType), total, balance);
            else if (finance != null)
                payments = CheckReport.BuildFinanceReport(factorId, finance.FactorType, ValdaLor.Classes.Finance.GetFinanceFactor(finance.FactorType), PartyTitle(docType), isA4, total, balance);
            // The connection is closed before building, since the builders only take the gathered
            // strings.
            DatabaseHelper.Connection.Close();

            if (kind == 2)
                return FactorReport.BuildReceiptText(title + " " + customer, columns, rows, labels, values, payments);
            if (kind == 3)
                return FactorReport.BuildInvoiceHtml(title + " " + customer, columns, rows, isA4, labels, values, payments);
            // Kind 1 and any unknown kind land here, and this heading has the customer without the
            // type title.
            return FactorReport.BuildInvoiceText2(customer, columns, rows, isA4, labels, values, payments);
        }

        /// <summary>
        /// The Persian name of an invoice type.
        /// </summary>
        public static string TypeTitle(DocTypes type)
        {
            switch (type)
            {
                case DocTypes.BuyFactor:
                    return "فاکتور خرید";
                case DocTypes.ReturnFactor:
                    return "فاکتور برگشت از فروش";
                case DocTypes.BackFactor:
                    return "فاکتور برگشت از خرید";
                case DocTypes.PreSellFactor:
                    return "پیش فاکتور فروش";
                // Sale invoices and any type not listed above take this title.
                default:
                    return "فاکتور فروش";
            }
        }

        /// <summary>
        /// The title of an invoice's person: the seller on the buy side, else the buyer.
        /// </summary>
        public static string PartyTitle(DocTypes type)
        {
            return type == DocTypes.BuyFactor || type == DocTypes.BackFactor ? "فروشنده" : "خریدار";
        }
    }
}
