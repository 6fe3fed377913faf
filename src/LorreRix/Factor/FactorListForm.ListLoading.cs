/*
 * Fills the factor list view from the database. ReloadList builds a SELECT over Factors, or over
 * TaxFactors for three software editions, and narrows it by the date pickers and the state filter.
 * Each row becomes a ListViewItem whose cells are chosen by matching each column header's text,
 * and several amount cells get percentage suffixes computed earlier in the same row. The status
 * column goes through FormatRowStatus, which uses FormatDifference for partial settlements, or
 * through MapSpecialLabel. After reading, the method shows the PayCash total and the row count,
 * disables the toolbar buttons and reapplies any search text.
 */
using System;
using ValdaLor.Forms;
using System.Windows.Forms;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Classes;
using ValdaLor.Controls;
using Config;
using Common;
using Formatters;

namespace LorreRix.Factor
{
    public partial class FactorListForm : LocalForm
    {
        /// <summary>
        /// Rebuilds the list from scratch. LoadedItems mirrors the list view, so both are cleared
        /// together and later receive the same item objects. The connection is opened through
        /// Utils.OpenConnection and closed through DatabaseHelper.Connection once the reader is
        /// done.
        /// </summary>
        private void ReloadList()
        {
            // The view stays hidden while rows are added and is shown again after the loop.
            this.factorListView.Visible = false;
            DateTime? Date1 = FromDatePicker.Value;
            DateTime? Date2 = ToDatePicker.Value;
            
            this.factorListView.Items.Clear();
            this.LoadedItems.Clear();

            // Filter index 1 keeps rows whose B.DocState is false and index 2 rows where it is
            // true. Any other index adds no clause.
            string sState = "";
            if(filterComboBox.SelectedIndex == 1)
                sState = " AND B.DocState=false ";
            else if (filterComboBox.SelectedIndex == 2)
                sState = " AND B.DocState=true ";

            TotalAmount = 0;
            Utils.OpenConnection();
            // The :filter placeholder is passed, together with the date column B.DocDate and both
            // picker values, to Utils.GetDateCmd.
            string SqlCommandText = "SELECT * FROM Factors AS B " + JoinTypeHeaders() + " WHERE :filter AND A.DocState<>true" + sState + BuildSortExpression();
            #region FactorState
            // For the Factor, Asset and Taxpayer editions the same query runs against TaxFactors
            // with the tax header join instead.
            if (AppSetup.SelectedSoftware == Constants.Softwares.Factor || AppSetup.SelectedSoftware == Constants.Softwares.Asset ||
                AppSetup.SelectedSoftware == Constants.Softwares.Taxpayer)
                SqlCommandText = "SELECT * FROM TaxFactors AS B"
                    + JoinTaxHeaders()
                    + " WHERE :filter AND A.DocState<>true" + sState + BuildSortExpression();
            #endregion

            OleDbDataReader Reader = Utils.GetDateCmd(SqlCommandText, "B.DocDate", Date1, Date2).ExecuteReader();


            while (Reader.Read())
            {
                #region Exchange
                string exPerOfCash1 = "";

                string exPerOfCash2 = "";

                string exPerOfProfit = "";

                string exPerOfTarh = "";

                // Percentages are computed only when ShowPercent is 2. Otherwise the four suffix
                // strings stay empty and the amount cells are shown without a suffix.
                if (Utils.DisplayData.ShowPercent == 2)
                {

                    double price1 = double.Parse(Reader["Price"].ToString());
                    double price2 = double.Parse(Reader["SupPrice"].ToString());
                    // price3 is PayCash plus Price minus SupPrice. Example: Price 300, SupPrice
                    // 200 and PayCash 900 give price3 1000, so per1 = 300*100/1000 = 30 and per2 =
                    // 200*100/(1000-300), about 28.57.
                    double price3 = double.Parse(Reader["PayCash"].ToString()) + price1 - price2;

                    double per1 = 0;
                    // A zero amount leaves its suffix empty instead of showing a percentage.
                    if (price1 != 0)
                    {
                        per1 = price1 * 100 / price3;
                        exPerOfCash1 = "(" + Utils.ToNumberString(per1, false) + "%)";

                    }

                    double per2 = 0;
                    if (price2 != 0)
                    {
                        per2 = price2 * 100 / (price3 - price1);
                        exPerOfCash2 = "(" + Utils.ToNumberString(per2, false) + "%)";
                    }

                    // Same pattern for the second group: RemainTarh as a share of TotalPrice, and
                    // TarhPrice as a share of TotalPrice minus RemainTarh.
                    double tarhPrice1 = double.Parse(Reader["RemainTarh"].ToString());
                    double tarhPrice2 = double.Parse(Reader["TarhPrice"].ToString());
                    double tarhPrice3 = double.Parse(Reader["TotalPrice"].ToString());

                    double per11 = 0;
                    if (tarhPrice1 != 0)
                    {
                        per11 = tarhPrice1 * 100 / tarhPrice3;
                        exPerOfProfit = "(" + Utils.ToNumberString(per11, false) + "%)";

                    }

                    double per22 = 0;
                    if (tarhPrice2 != 0)
                    {
                        per22 = tarhPrice2 * 100 / (tarhPrice3 - tarhPrice1);
                        exPerOfTarh = "(" + Utils.ToNumberString(per22, false) + "%)";

                    }

                }
                #endregion
                // i starts at 1, so ColumnTexts[0] is never assigned in this loop. Each case that
                // writes a cell fills the next slot and advances i, and a case that writes nothing
                // leaves i where it was.
                int i = 1;
                string[] ColumnTexts = new string[factorListView.Columns.Count];


                for (int I = 0; I < factorListView.Columns.Count; I++)
                {
                    string ColumnText = factorListView.Columns[I].Text;

                    // Headers carrying a (%) marker are cut to the trimmed text before the opening
                    // bracket before the switch and the HeaderField lookup.
                    if (ColumnText.Contains("(%)"))
                    {
                        int Bracket = ColumnText.IndexOf('(');
                        ColumnText = ColumnText.Substring(0, Bracket).Trim();
                    }

                    // HeaderField supplies the reader column name used by most cases below.
                    string DbFieldName = HeaderField(ColumnText);

                    switch (ColumnText)
                    {
                        case "تاریخ فاکتور":
                        case "تاریخ":
                            // These date cells are copied as the reader returns them, without
                            // reformatting.
                            ColumnTexts[i++] = Reader[DbFieldName].ToString();
                            break;

                        case "تاریخ سررسید":
                            // This column is parsed as a DateTime and rewritten through
                            // DateFormatter.ToPersianDate.
                            string strValue = DateFormatter.ToPersianDate(DateTime.Parse(Reader[DbFieldName].ToString()));
                            ColumnTexts[i++] = strValue;
                            break;

                        case "فایل":
                            ColumnTexts[i++] = Utils.ToNumberStringList(double.Parse(Reader[DbFieldName].ToString()), true);
                            break;

                        // Amount columns are formatted with ToNumberStringList and followed by the
                        // matching percentage suffix from above, which is empty when percentages
                        // are off.
                        case "سود":
                            ColumnTexts[i++] = Utils.ToNumberStringList(double.Parse(Reader[DbFieldName].ToString()), true) + exPerOfProfit;
                            break;

                        case "تخفیف":
                            ColumnTexts[i++] = Utils.ToNumberStringList(double.Parse(Reader[DbFieldName].ToString()), true) + exPerOfTarh;
                            break;

                        case "نقدی":
                            ColumnTexts[i++] = Utils.ToNumberStringList(double.Parse(Reader[DbFieldName].ToString()), true) + exPerOfCash1;
                            break;

                        case "چک":
                            ColumnTexts[i++] = Utils.ToNumberStringList(double.Parse(Reader[DbFieldName].ToString()), true) + exPerOfCash2;
                            break;

                        case "توضیحات":
                            // Line breaks in the text are replaced by spaces so the cell stays on
                            // one line.
                            ColumnTexts[i++] = Reader[DbFieldName].ToString().Replace(System.Environment.NewLine, " ");
                            break;

                        case "شماره":
                            // The status cell is built only outside the Factor and Taxpayer
                            // editions and not for pre-sell factors. In those cases nothing is
                            // written and i does not advance.
                            if (AppSetup.SelectedSoftware != Constants.Softwares.Factor && AppSetup.SelectedSoftware != Constants.Softwares.Taxpayer
                                && docType != DocTypes.PreSellFactor)
                            {
                                int Received = int.Parse(Reader["Received"].ToString());
                                double Rahgiri = double.Parse(Reader["Rahgiri"].ToString());
                                double PayCash = double.Parse(Reader["PayCash"].ToString());
                                int ChequeState = int.Parse(Reader["ChequeState"].ToString());
                                string ChequeDate = Reader["ChequeDate"].ToString();


                                // A status is shown when Received is positive or the DocState
                                // column is true. Every other row takes its label from the
                                // Tarazkolli column instead.
                                if (Received > 0 || Reader["DocState"].ToString() == "True")
                                {
                                    ColumnTexts[i++] = FormatRowStatus(Received, Rahgiri, PayCash, ChequeState, ChequeDate);
                                }
                                else
                                {
                                    ColumnTexts[i++] = MapSpecialLabel(Reader["Tarazkolli"].ToString());
                                }
                            }
                            break;

                        case "پارسال":
                            // Only in the AccountingPlus and AS editions, and only when the field
                            // equals that literal text, is a fixed label written. Every other row
                            // leaves this slot unwritten.
                            if (AppSetup.SelectedSoftware == Constants.Softwares.AccountingPlus || AppSetup.SelectedSoftware == Constants.Softwares.AS)
                            {
                                if (Reader[DbFieldName].ToString() == "صفر")
                                {
                                    ColumnTexts[i++] = "بدون کاربرگ";
                                }
                            }
                            break;

                        default:

                            // The tax header text is read from DisplayData on every pass. b1 is
                            // that text with the (%) marker and b2 is the plain text.
                            string b1 = Utils.DisplayData.TaxText + " (%)";
                            string b2 = Utils.DisplayData.TaxText;


                            if (ColumnText == b1)
                            {
                                ColumnTexts[i++] = Utils.ToNumberStringList(double.Parse(Reader[DbFieldName].ToString()), true) + exPerOfTarh;

                            }

                            if (ColumnText == b2)
                            {
                                ColumnTexts[i++] = Utils.ToNumberStringList(double.Parse(Reader[DbFieldName].ToString()), true) + exPerOfCash2;

                            }

                            break;
                    }
                }




                ListViewItem Item = new ListViewItem(ColumnTexts);
                // The item's Tag holds DocNo as an int, and rows with HaveDoc set show image 0.
                Item.Tag = (int)Reader["DocNo"];
                if ((bool)Reader["HaveDoc"])
                {
                    Item.ImageIndex = 0;
                }
                LoadedItems.Add(Item);
                this.factorListView.Items.Add(Item);
                // TotalAmount sums PayCash over every row read, so the search filter applied
                // afterwards does not change it.
                TotalAmount += double.Parse(Reader["PayCash"].ToString());
            }


            Reader.Close();
            DatabaseHelper.Connection.Close();

            this.TotalAmountLabel.Text = "جمع فاکتور: " + Utils.ToNumberStringList(TotalAmount, true) + " " + CurrencyLabel.Currency;
            this.totalCountLabel.Text = this.factorListView.Items.Count.ToString();
            // All these buttons start disabled after a reload.
            MoveFirstButton.Enabled = MovePreviousButton.Enabled = NextPageButton.Enabled = PreviousPageButton.Enabled = FirstPageButton.Enabled = DeleteAllButton.Enabled = ReloadButton.Enabled = ExportButton.Enabled = EditButton.Enabled = CopyButton.Enabled = ArchiveButton.Enabled = printListButton.Enabled = ViewButton.Enabled = PrintButton.Enabled = false;
            factorListView.Visible = true;
            // The search-count label and refresh button appear only when SearchCount is positive
            // and more items were loaded than that count. Example: SearchCount 50 with 80 rows
            // shows them, and SearchCount 0 always hides them.
            if (Utils.DisplayData.SearchCount > 0 && LoadedItems.Count > Utils.DisplayData.SearchCount)
            {

                this.SearchCountLabel.Visible = refreshButton.Visible = true;
            }
            else
            {
                this.SearchCountLabel.Visible = refreshButton.Visible = false;
            }

            // A non-empty search box is reapplied through ApplySearchFilter to the freshly loaded
            // items.
            if (!string.IsNullOrEmpty(SearchBox.Text))
            {
                ApplySearchFilter();
            }

            // An AutoSizeList value of 2 skips column auto-sizing, and any other value resizes the
            // columns.
            if (Utils.DisplayData.AutoSizeList != 2)
                ControlTools.ListAutoSizeColumns(this.factorListView);

        }

        /// <summary>
        /// Picks the status text from Received. For 0, the wording depends on whether docType is
        /// BuyFactor or BackFactor. For 1, the cheque state is checked when Rahgiri equals PayCash.
        /// Above 1, the other settlement wording is used. A negative Received returns an empty
        /// string.
        /// </summary>
        private string FormatRowStatus(int Received, double Rahgiri, double PayCash, int ChequeState, string ChequeDate)
        {
            if (Received == 0)
            {
                if (docType == DocTypes.BuyFactor || docType == DocTypes.BackFactor)
                {
                    return "تسویه حساب کامل (جمعا)";
                }
                else
                {
                    return "تسویه حساب کامل (دریافت جمعا)";
                }
            }
            if (Received == 1)
            {
                // Full versus partial settlement is decided by exact equality of the two doubles,
                // and any difference is passed to FormatDifference.
                if (Rahgiri == PayCash)
                {
                    // ChequeState -1, 0 and any positive value each get their own text. Any other
                    // negative value falls through to the last text.
                    if (ChequeState == -1)
                    {
                        return "ت.ح/پذیرش ناموفق چک";
                    }

                    if (ChequeState == 0)
                    {
                        return "ت.ح/تایید نشده چک";
                    }

                    if (ChequeState > 0)
                    {
                        return "ت.ح/تاریخ چک: " + ChequeDate + " (پذیرش)";
                    }
                    return "ت.ح/صدور چک بدون وجه (مهلت)";

                }
                return "تسویه حساب جزئی" + FormatDifference(Rahgiri, PayCash);


            }
            if (Received > 1)
            {
                if (Rahgiri == PayCash)
                {
                    return "تسویه حساب کاربرگ تصفیه";
                }
                else
                {
                    return "تسویه جزئی همراه با تصفیه" + FormatDifference(Rahgiri, PayCash);
                }
            }
            return "";
        }

        /// <summary>
        /// Remain is totalReceivable minus Payable, and the caller passes Rahgiri as Payable and
        /// PayCash as totalReceivable. The sign selects the word order, SellFactor and ReturnFactor
        /// use the opposite order from other types, and the amount is shown as an absolute value.
        /// Example: Payable 400 and totalReceivable 1000 give Remain 600. A zero difference returns
        /// an empty string.
        /// </summary>
        private string FormatDifference(double Payable, double totalReceivable)
        {
            string res = "";
            double Remain = totalReceivable - Payable;
            if (Remain > 0)
            {
                if (docType == DocTypes.SellFactor || docType == DocTypes.ReturnFactor)
                {
                    res = " (پرداخت " + Utils.ToNumberStringList(Remain, true) + " دریافت)";
                }
                else
                {
                    res = " (دریافت " + Utils.ToNumberStringList(Remain, true) + " پرداخت)";
                }
            }
            else if (Remain < 0)
            {
                Remain = Remain * -1;
                if (docType == DocTypes.SellFactor || docType == DocTypes.ReturnFactor)
                {
                    res = " (دریافت " + Utils.ToNumberStringList(Remain, true) + " پرداخت)";
                }
                else
                {
                    res = " (پرداخت " + Utils.ToNumberStringList(Remain, true) + " دریافت)";
                }
            }
            return res;
        }

        /// <summary>
        /// Maps the Tarazkolli text to a label. "True" gives wording that depends on BuyFactor or
        /// BackFactor, "False", "2" and the literal value get fixed labels, and any other text
        /// returns an empty string.
        /// </summary>
        private string MapSpecialLabel(string DbFieldText)
        {
            switch (DbFieldText)
            {
                case "True":
                    if (docType == DocTypes.BuyFactor || docType == DocTypes.BackFactor)
                    {
                        return "صادر برگشت";
                    }
                    else
                    {
                        return "صادر فروش";
                    }

                case "False":
                    return "وضعیت دسترسی مجاز";

                case "2":
                    return "حواله انبار";

                case "صفر":
                    return "کاربرگ تصفیه شده";

                default:
                    return "";
            }
        }

    }
}
