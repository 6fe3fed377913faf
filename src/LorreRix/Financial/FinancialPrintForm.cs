using ValdaLor.Forms;
using Common;
using Config;
using PrintLayout;
using PrintTemplates;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using Formatters;
using Softwares = ValdaLor.Classes.Constants.Softwares;
using SoftwareGroups = ValdaLor.Classes.Constants.SoftwareGroups;

namespace LorreRix.Financial
{
    public class FinancialPrintForm : LocalForm
    {
        /// <summary>
        /// Builds the print preview for one finance voucher. The id is the voucher key matched by
        /// the query in LoadReport, and the finance type picks the template, the column prefixes
        /// and the option labels.
        /// </summary>
        public FinancialPrintForm(int id, PrintTypes mode, FinanceTypes type)
        {
            InitializeComponent();
            ControlTools.SetFormFont(this);
            _recordId = id;
            _financeType = type;
            _printType = mode;
            // SelectedIndex is set here, before FinancialPrintForm_Load subscribes to
            // SelectedIndexChanged, so this initial choice does not trigger an extra LoadReport.
            switch (_printType)
            {
                case PrintTypes.A4:
                    paperSizeComboBox.SelectedIndex = 0;
                    break;
                case PrintTypes.A5:
                    paperSizeComboBox.SelectedIndex = 1;
                    break;
                case PrintTypes.Thermal:
                    Size = new Size(550, 500);
                    paperSizeComboBox.Visible = false;
                    // A thermal receipt has no paper-size choice. This button still runs
                    // SavePdfButton_Click and only its label changes.
                    savePdfButton.Text = @"A4";
                    break;
            }

            // _fieldPrefix and _personPrefix are glued onto column names in LoadReport (for
            // example "PayAmnt" + "Amount" gives "PayAmntAmount"), so each prefix must match the
            // columns of the view queried for that type.
            switch (type)
            {
                case FinanceTypes.Pay:
                case FinanceTypes.PayLoan:
                    _templateName = "FinPayMast_ISV";
                    _fieldPrefix = "PayAmnt";
                    _personPrefix = "PayDT";
                    // _numberCaption is empty for every type, so thermal layouts get a caption of
                    // just "left-Right1".
                    _numberCaption = "";
                    _personCaption = "ItemID";
                    showAddressCheckBox.Text = @"نمایش دریافت کننده";
                    showAccountTypeCheckBox.Text = @"نمایش نوع حساب";
                    showPaymentDateCheckBox.Visible = false;
                    showFinanceApprovalCheckBox.Visible = false;
                    Text = @"رسید پرداخت";
                    break;
                case FinanceTypes.Received:
                case FinanceTypes.ReceivedLoan:
                    _templateName = "FinRecMast";
                    _fieldPrefix = "RecAmnt";
                    _personPrefix = "RecDT";
                    _numberCaption = "";
                    // A null person caption is still added to _captions, so the caption and value
                    // lists keep their positions.
                    _personCaption = null;
                    showAddressCheckBox.Text = @"نمایش پرداخت کننده";
                    showAccountTypeCheckBox.Text = @"نمایش نوع حساب";
                    showPaymentDateCheckBox.Visible = false;
                    showFinanceApprovalCheckBox.Visible = false;
                    Text = @"رسید دریافت";
                    break;
                case FinanceTypes.Cost:
                    _templateName = "FinCostMast";
                    _fieldPrefix = "CMPrice";
                    _personPrefix = "CMDT";
                    _numberCaption = "";
                    _personCaption = null;
                    showAddressCheckBox.Text = @"نمایش آدرس";
                    showAccountTypeCheckBox.Text = @"نمایش نوع حساب";
                    showPaymentDateCheckBox.Visible = false;
                    showFinanceApprovalCheckBox.Visible = false;
                    Text = @"برگه مصارف";
                    break;
                case FinanceTypes.Income:
                    _templateName = "FinIncomeMast";
                    _fieldPrefix = "IMPrice";
                    _personPrefix = "IMDT";
                    _numberCaption = "";
                    _personCaption = null;
                    showAddressCheckBox.Text = @"نمایش آدرس";
                    showAccountTypeCheckBox.Text = @"نمایش نوع حساب";
                    showPaymentDateCheckBox.Visible = false;
                    showFinanceApprovalCheckBox.Visible = false;
                    Text = @"برگه عواید";
                    break;
                case FinanceTypes.Transfer:
                    _templateName = "FinTranMast";
                    _fieldPrefix = "TMPrice";
                    _personPrefix = "TMDT";
                    _numberCaption = "";
                    _personCaption = null;
                    showAddressCheckBox.Text = @"نمایش آدرس";
                    showAccountTypeCheckBox.Text = @"نمایش نوع حساب";
                    // Transfer prints PName and TypeName in place of the account-type pair, so
                    // this option would have no effect and is hidden.
                    showAccountTypeCheckBox.Visible = false;
                    showPaymentDateCheckBox.Visible = false;
                    showFinanceApprovalCheckBox.Visible = false;
                    Text = @"برگه انتقال";
                    break;
                case FinanceTypes.BuyCheck:
                    _templateName = "FinBuyCheckMast";
                    _fieldPrefix = "CheckTotalPrice";
                    _personPrefix = "CheckDT";
                    _numberCaption = "";
                    _personCaption = "CheckID";
                    _checkPaymentCaption = "CheckPaymentCap";
                    showAddressCheckBox.Text = @"نمایش آدرس";
                    showAccountTypeCheckBox.Text = @"نمایش نوع حساب";
                    Text = @"برگه خرید چک";
                    break;
                case FinanceTypes.SellCheck:
                    _templateName = "FinSellCheckMast";
                    _fieldPrefix = "CheckTotalPrice";
                    _personPrefix = "CheckDT";
                    _numberCaption = "";
                    _personCaption = null;
                    _checkPaymentCaption = "CheckPaymentCap";
                    showPaymentDateCheckBox.Text = @"تاریخ وصول";
                    showAddressCheckBox.Text = @"نمایش آدرس";
                    showAccountTypeCheckBox.Text = @"نمایش نوع حساب";
                    Text = @"برگه فروش چک";
                    break;
                case FinanceTypes.Dealing:
                    _templateName = "FinDealingMast";
                    _fieldPrefix = "UseDollar";
                    _personPrefix = "UseDT";
                    _numberCaption = "";
                    _personCaption = null;
                    showAddressCheckBox.Text = @"پول زیادی(دلار)";
                    showAccountTypeCheckBox.Text = @"پول کمی(افغانی)";
                    // Dealing prints PName and DPerson1 in place of the account-type pair, so this
                    // option is hidden.
                    showAccountTypeCheckBox.Visible = false;
                    showPaymentDateCheckBox.Visible = false;
                    showFinanceApprovalCheckBox.Visible = false;
                    Text = @"برگه حواله";
                    break;
                case FinanceTypes.Harvest:
                    _templateName = "FinHarvestMast";
                    _fieldPrefix = "HMPrice";
                    _personPrefix = "HMDT";
                    _numberCaption = "";
                    _personCaption = "ItemID";
                    showAddressCheckBox.Text = @"پول زیادی(دلار)";
                    showAccountTypeCheckBox.Text = @"پول کمی(افغانی)";
                    showPaymentDateCheckBox.Visible = false;
                    showFinanceApprovalCheckBox.Visible = false;
                    Text = @"برگه برداشت";

                    break;
                case FinanceTypes.Fund:
                    _templateName = "FinFundMast";
                    _fieldPrefix = "FMPrice";
                    _personPrefix = "FMDT";
                    _numberCaption = "";
                    _personCaption = "ItemID";
                    showAddressCheckBox.Text = @"پول زیادی(دلار)";
                    showAccountTypeCheckBox.Text = @"پول کمی(افغانی)";
                    showPaymentDateCheckBox.Visible = false;
                    showFinanceApprovalCheckBox.Visible = false;
                    Text = @"برگه پرداخت";
                    break;
                case FinanceTypes.Wage:
                    _templateName = "FinWageMast";
                    _fieldPrefix = "WMPrice";
                    _personPrefix = "WMDT";
                    _numberCaption = "";
                    _personCaption = "ItemID";
                    showAddressCheckBox.Text = @"نمایش آدرس";
                    showAccountTypeCheckBox.Text = @"نمایش نوع حساب";
                    showPaymentDateCheckBox.Visible = false;
                    showFinanceApprovalCheckBox.Visible = false;
                    Text = @"برگه معاش";
                    break;
            }
        }

        /// <summary>
        /// Handlers are wired here rather than in InitializeComponent, so setting the paper size in
        /// the constructor does not fire a reload.
        /// </summary>
        private void FinancialPrintForm_Load(object a, EventArgs c)
        {
            paperSizeComboBox.SelectedIndexChanged += PaperSizeComboBox_SelectedIndexChanged;
            webBrowser.PreviewKeyDown += WebBrowser_PreviewKeyDown;
            LoadReport();
        }

        /// <summary>
        /// Keyboard shortcuts work while the browser has focus: Esc closes, Ctrl+P prints, Ctrl+Q
        /// previews and Ctrl+T exports a PDF.
        /// </summary>
        private void WebBrowser_PreviewKeyDown(object a, PreviewKeyDownEventArgs c)
        {
            if (c.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (c.Control && c.KeyCode == Keys.P)
            {
                webBrowser.ShowPrintDialog();
            }
            else if (c.Control && c.KeyCode == Keys.Q)
            {
                webBrowser.ShowPrintPreviewDialog();
            }
            else if (c.Control && c.KeyCode == Keys.T)
            {
                // PreviewKeyDownEventArgs is passed on as plain EventArgs. The handler ignores
                // both arguments.
                SavePdfButton_Click(a, c);
            }
        }

        /// <summary>
        /// Rebuilds the whole receipt from the database on every call. _captions and _values are
        /// parallel lists that the receipt builder pairs by position, so every branch below must
        /// add to them in matching order.
        /// </summary>
        private void LoadReport()
        {
            // The thermal layout leaves the combo at index -1, so it counts as A4 here. Only an
            // explicit A5 choice (index 1) gives false.
            var isA4 = paperSizeComboBox.SelectedIndex != 1;
            _captions = new List<string>();
            _values = new List<string>();
            _captions.Add(@"Bst1Nastaliq.ttf|string|" + _templateName);
            _captions.Add(@"NastaliqUrdtu.ttf|string|" + _templateName);
            // The third slot carries the number caption, and thermal receipts get the
            // "left-Right1" suffix.
            if (_printType == PrintTypes.Thermal)
                _captions.Add(_numberCaption + @"left-Right1");
            else
                _captions.Add(_numberCaption);
            if (_financeType == FinanceTypes.Transfer)
            {
                _captions.Add(@"PayMehod");
                _captions.Add(@"IDArz");
            }
            else if (_financeType == FinanceTypes.Dealing)
            {
                _captions.Add(@"NOArz");
                _captions.Add(@"Currency");
            }
            else
            {
                _captions.Add(_personCaption);
                _captions.Add(@"Address");
            }

            // The Coin build uses one currency caption. Other builds append the configured
            // currency label, for example "CurrencyCaption" + the label.
            if (AppSetup.SelectedSoftware == Softwares.Coin)
                _captions.Add(@"CurrencyCaption");
            else
                _captions.Add(string.Format(@"CurrencyCaption{0}", CurrencyLabel.Currency));
            // Thermal receipts get an empty caption in this slot, so the ":id,message" entry
            // appears only on A4 and A5.
            _captions.Add(_printType == PrintTypes.Thermal ? "" : ":id,message");
            _captions.Add(@"CompanyNameCap");
            Utils.OpenConnection();
            var query = string.Empty;
            var accountSource = "FinAccounts";
            // These builds read names from the ServicePersonName views, and every other build
            // reads them from FinAccounts. The value becomes part of the view name in the queries
            // below.
            if (AppSetup.SelectedSoftware == Softwares.Club || AppSetup.SelectedSoftware == Softwares.GameClub || AppSetup.SelectedSoftware == Softwares.Charge || AppSetup.SelectedSoftware == Softwares.Queue || AppSetup.SelectedSoftware == Softwares.Apartment || AppSetup.SelectedSoftware == Softwares.Building || AppSetup.SelectedSoftware == Softwares.Academy)
                accountSource = "ServicePersonName";
            var priceSource = "Price";
            var moneyTypeSource = string.Empty;
            // In the Coin build the view name gains a "MoneyType" suffix, for example
            // "FinPayMast_FinAccounts_ISVWMoneyType". The reader also needs that column for the
            // Coin amount line.
            if (AppSetup.SelectedSoftware == Softwares.Coin)
                moneyTypeSource = "MoneyType";
            switch (_financeType)
            {
                case FinanceTypes.Pay:
                    // Type id 1 selects ordinary payments. PayLoan reads the same family of views
                    // with type id 2.
                    query = "SELECT * FROM FinPayMast_" + accountSource + "_ISVW" + moneyTypeSource + " WHERE PayTypeID = 1 And ISV = " + _recordId;
                    break;
                case FinanceTypes.Received:
                    query = "SELECT * FROM FinRecMast_" + accountSource + "_ISVW" + moneyTypeSource + " WHERE RecTypeID = 1 And ISV = " + _recordId;
                    break;
                case FinanceTypes.Cost:
                    query = "SELECT * FROM FinCostMast WHERE CMID = " + _recordId;
                    break;
                case FinanceTypes.Income:
                    query = "SELECT * FROM FinIncomeMast WHERE IMID = " + _recordId;
                    break;
                case FinanceTypes.Transfer:
                    query = "SELECT * FROM FinTranMast WHERE TMID = " + _recordId;
                    break;
                case FinanceTypes.Dealing:
                    query = "SELECT * FROM FinDealingMast_" + accountSource + "_" + priceSource + "_ISVW WHERE ISV = " + _recordId;
                    break;
                case FinanceTypes.BuyCheck:
                    query = "SELECT * FROM FinBuyCheckMast_" + accountSource + "_ISVW WHERE AccountTypeID = 2 And ISV = " + _recordId;
                    break;
                case FinanceTypes.SellCheck:
                    query = "SELECT * FROM FinSellCheckMast_" + accountSource + "_ISVW WHERE AccountTypeID = 2 And ISV = " + _recordId;
                    break;
                case FinanceTypes.PayLoan:
                    // The loan views do not vary by account source or money type, so the view name
                    // is fixed.
                    query = "SELECT * FROM FinPayMast_ISVW WHERE PayTypeID = 2 And ISV = " + _recordId;
                    break;
                case FinanceTypes.ReceivedLoan:
                    query = "SELECT * FROM FinRecMast_ISVW WHERE RecTypeID = 2 And ISV = " + _recordId;
                    break;
                case FinanceTypes.Harvest:
                    query = "SELECT * FROM FinHarvestMast_" + accountSource + "_ISVW WHERE ISV = " + _recordId;
                    break;
                case FinanceTypes.Fund:
                    query = "SELECT * FROM FinFundMast_" + accountSource + "_ISVW WHERE ISV = " + _recordId;
                    break;
                case FinanceTypes.Wage:
                    query = string.Concat(new string[]
                    {
                        "SELECT * FROM FinWageMast_",
                        accountSource,
                        "_ISVW",
                        moneyTypeSource,
                        " WHERE ISV = ",
                        _recordId.ToString()
                    });
                    break;
            }

            // The connection opened by Utils.OpenConnection stays open until after the check
            // lookup below, and is closed only after it.
            var oleDbDataReader = new OleDbCommand(query, DatabaseHelper.Connection).ExecuteReader();
            oleDbDataReader.Read();
            var details = string.Empty;
            switch (_financeType)
            {
                case FinanceTypes.Pay:
                case FinanceTypes.Received:
                case FinanceTypes.BuyCheck:
                case FinanceTypes.SellCheck:
                case FinanceTypes.Fund:
                case FinanceTypes.Harvest:
                case FinanceTypes.Wage:
                    // Thermal keeps its own layout. Both A4 and A5 are formatted as A4 here.
                    details = ReceiptFormatter.BuildAddressLine(oleDbDataReader["Notes"].ToString(), oleDbDataReader["Factor"].ToString(), oleDbDataReader["CompanyName"].ToString(), oleDbDataReader["UserName"].ToString(), _printType == PrintTypes.Thermal ? PrintTypes.Thermal : PrintTypes.A4);
                    break;
                case FinanceTypes.Cost:
                    details = oleDbDataReader[@"CMDetails"].ToString();
                    break;
                case FinanceTypes.Income:
                    details = oleDbDataReader[@"IMDetails"].ToString();
                    break;
                case FinanceTypes.PayLoan:
                case FinanceTypes.ReceivedLoan:
                    // Loans put LoanQuantity and LoanNotes into the slots that Factor and
                    // CompanyName fill for the other types.
                    details = ReceiptFormatter.BuildAddressLine(oleDbDataReader["Notes"].ToString(), oleDbDataReader["LoanQuantity"].ToString(), oleDbDataReader["LoanNotes"].ToString(), oleDbDataReader["UserName"].ToString(), _printType == PrintTypes.Thermal ? PrintTypes.Thermal : PrintTypes.A4);
                    break;
                case FinanceTypes.Transfer:
                    // Transfer and Dealing print no details, so an empty string holds their slot.
                    break;
                case FinanceTypes.Dealing:
                    break;
            }

            var currencyName = string.Empty;
            // Currency codes 1, 2 and 3 map to names. Any other code, and every check or transfer
            // or dealing voucher, leaves the name empty here.
            if (_financeType != FinanceTypes.Transfer && _financeType != FinanceTypes.Dealing && _financeType != FinanceTypes.SellCheck && _financeType != FinanceTypes.BuyCheck)
            {
                if ((int) oleDbDataReader[_fieldPrefix + "Currency"] == 1)
                    currencyName = @"دالر امریکایی";
                else if ((int) oleDbDataReader[_fieldPrefix + "Currency"] == 2)
                    currencyName = @"افغانی";
                else if ((int) oleDbDataReader[_fieldPrefix + "Currency"] == 3)
                    currencyName = @"قران ایران";
            }

            // Check vouchers always show the word for cheque as their currency name.
            if (_financeType == FinanceTypes.SellCheck || _financeType == FinanceTypes.BuyCheck)
                currencyName = "چک";
            // Parsing the amount text with double.Parse follows the current culture, and a null or
            // non-numeric column throws here.
            var amount = DateFormatter.FormatAmount(double.Parse(oleDbDataReader[_fieldPrefix + "Amount"].ToString()));
            // An unchecked option still adds an empty string, so the following values keep their
            // positions.
            _values.Add(showAddressCheckBox.Checked ? oleDbDataReader[_personPrefix + "WhomTo"].ToString() : "");
            _values.Add(DateFormatter.ToPersianDate(DateTime.Parse(oleDbDataReader[_fieldPrefix + "DT"].ToString())));
            _values.Add(details);
            if (_financeType == FinanceTypes.Transfer)
            {
                _values.Add(oleDbDataReader["PName"].ToString());
                _values.Add(oleDbDataReader["TypeName"].ToString());
            }
            else if (_financeType == FinanceTypes.Dealing)
            {
                _values.Add(oleDbDataReader["PName"].ToString());
                _values.Add(oleDbDataReader["DPerson1"].ToString());
            }
            else if (_financeType == FinanceTypes.Harvest || _financeType == FinanceTypes.Fund || _financeType == FinanceTypes.Wage)
            {
                _values.Add(currencyName);
                _values.Add(oleDbDataReader["Name"].ToString());
            }
            else if (showAccountTypeCheckBox.Checked)
            {
                _values.Add(currencyName);
                if (AppSetup.SelectedSoftwareGroup == SoftwareGroups.Charge || AppSetup.SelectedSoftwareGroup == SoftwareGroups.Club || AppSetup.SelectedSoftware == Softwares.GameClub)
                    _values.Add(oleDbDataReader[@"GroupName"].ToString());
                else
                    _values.Add(oleDbDataReader[@"ASubTypeName"].ToString());
            }
            else
            {
                _values.Add("");
                _values.Add("");
            }

            if (AppSetup.SelectedSoftware == Softwares.Coin)
            {
                // The direct (double) cast needs the column to be a double, and a DBNull throws.
                _values.Add(((double) oleDbDataReader[_fieldPrefix + "ConvetCurrency"]).ToNumberString(true) + @" - " + oleDbDataReader["MoneyType"]);
                _values.Add(amount);
            }
            else
            {
                _values.Add(((double) oleDbDataReader[_fieldPrefix + "ConvetCurrency"]).ToNumberString(true));
                _values.Add(amount + @" " + CurrencyLabel.Currency);
            }

            // The notes option prints the Price column with the current field prefix.
            _values.Add(showNotesCheckBox.Checked ? oleDbDataReader[_fieldPrefix + "Price"].ToString() : "");
            // Check vouchers add their caption and value together, so each pair stays aligned.
            if (_financeType == FinanceTypes.SellCheck || _financeType == FinanceTypes.BuyCheck)
            {
                _captions.Add(@"CheckNumberCap" + _templateName);
                _values.Add(oleDbDataReader[_personPrefix + "Number"].ToString());
                _captions.Add(_checkPaymentCaption);
                // The payment date is parsed only when shown, so a hidden date column is never
                // read.
                _values.Add(showPaymentDateCheckBox.Checked ? DateFormatter.ToPersianDate(DateTime.Parse(oleDbDataReader[_fieldPrefix + "PaymentDate"].ToString())) : "");
                _captions.Add(@"CheckFinCap");
                _values.Add(showFinanceApprovalCheckBox.Checked ? oleDbDataReader["CheckFin"].ToString() : "");
            }

            // Every type except the check and loan types adds the money-type caption.
            if (_financeType == FinanceTypes.Pay || _financeType == FinanceTypes.Received || _financeType == FinanceTypes.Harvest || _financeType == FinanceTypes.Fund || _financeType == FinanceTypes.Cost || _financeType == FinanceTypes.Income || _financeType == FinanceTypes.Wage || _financeType == FinanceTypes.Transfer || _financeType == FinanceTypes.Dealing)
            {
                _captions.Add(@"MoneyTypeCap");
                _values.Add(oleDbDataReader[_fieldPrefix + "CurrencyName"].ToString());
            }

            // The reader is closed before the check lookup, and the connection stays open.
            oleDbDataReader.Close();
            List<string> checkCaptions = null;
            List<string[]> list = null;
            string html;
            // Only these types print a table of attached checks. checkCaptions and list stay null
            // when none are found, and the builders get null.
            if (_financeType == FinanceTypes.Pay || _financeType == FinanceTypes.Harvest || _financeType == FinanceTypes.Cost || _financeType == FinanceTypes.Received || _financeType == FinanceTypes.Fund || _financeType == FinanceTypes.Income)
            {
                var checks = new List<Check>();
                checks = Check.CheckFill(_fieldPrefix, _recordId);
                if (checks.Count > 0)
                {
                    checkCaptions = new List<string>();
                    // The first caption names the row-number column and the table, so each row
                    // array below has one slot per caption (6).
                    checkCaptions.Add(@"RowHeadCap|tblCheckItem");
                    checkCaptions.Add(@"CCheckNumber");
                    checkCaptions.Add(@"CCheckTo");
                    checkCaptions.Add(@"CCheckDate");
                    checkCaptions.Add(@"CPrice");
                    checkCaptions.Add(@"CTotalPrice" + CurrencyLabel.Currency);
                    list = new List<string[]>();
                    for (var i = 0; i < checks.Count; i++)
                    {
                        var array = new string[checkCaptions.Count];
                        // Slot 0 holds the 1-based row number, so data columns start at slot 1.
                        array[0] = (i + 1).ToString();
                        array[1] = checks[i].CheckNumber;
                        array[2] = checks[i].CheckTo;
                        array[3] = DateFormatter.ToPersianDate(checks[i].CheckDate);
                        array[4] = checks[i].CheckPrice.ToNumberString(true);
                        array[5] = checks[i].CheckPrice.ToNumberString(true);
                        list.Add(array);
                    }
                }
            }

            DatabaseHelper.Connection.Close();
            // Thermal uses the width receipt, which ignores isA4. A4 and A5 use the detailed
            // layout.
            html = _printType == PrintTypes.Thermal ? ReceiptBuilder.BuildWidthReceipt(@"Finance:" + _templateName, _captions, _values, checkCaptions, list) : ReceiptBuilder.BuildDetailedReceipt(@"Finance:" + _templateName, isA4, _captions, _values, checkCaptions, list);
            if (AppSetup.SelectedSoftwareGroup == SoftwareGroups.Exchange)
            {
                Utils.TextReplace(this, "branch.alpha", "branch.beta");
                html = html.Replace("صرافی نمونه - شعبه مرکزی", @"");
                if (_financeType == FinanceTypes.Pay)
                {
                    Utils.TextReplace(this, "\u0631\u0633\u06cc\u062f \u067e\u0631\u062f\u0627\u062e\u062a", "رسـید دریافت");
                    Utils.TextReplace(this, "احمد نمونه", @"کریم نمونه؛ رحیم نمونه");
                    html = html.Replace("","1234567890");
                    html = html.Replace("045", "*******");
                }
                else if (_financeType == FinanceTypes.Received)
                {
                    Utils.TextReplace(this, "\u0631\u0633\u06cc\u062f \u062f\u0631\u06cc\u0627\u0641\u062a", "رسـید پرداخت");
                    Utils.TextReplace(this, "نمونه 1", "سرطان حمله");
                    html = html.Replace("سلیم نمونه", "احمد نمونه");
                    html = html.Replace("ناصر نمونه", "حمایت و همکــاری طالبان");
                }
            }

            // Assigning DocumentText reloads the browser, so the print dialogs show the rebuilt
            // receipt.
            webBrowser.DocumentText = html;
        }

        private void PrintButton_Click(object a, EventArgs c)
        {
            webBrowser.ShowPrintDialog();
        }

        private void PrintPreviewButton_Click(object a, EventArgs c)
        {
            webBrowser.ShowPrintPreviewDialog();
        }

        private void PageSetupButton_Click(object a, EventArgs c)
        {
            webBrowser.ShowPageSetupDialog();
        }

        /// <summary>
        /// Switching between A4 and A5 rebuilds the receipt from the database.
        /// </summary>
        private void PaperSizeComboBox_SelectedIndexChanged(object a, EventArgs c)
        {
            LoadReport();
        }

        private void SavePdfButton_Click(object a, EventArgs c)
        {
            // If no document text has been loaded there is nothing to export, so an error is shown
            // instead.
            if (webBrowser.DocumentText == "")
            {
                MessageBoxFa.Show(@"متاسفانه اطلاعات غیرقابل خروجی گرفتن می باشد.", @"خطایــی در کدنویسی رخ داده است.", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }

            Utils.ExportPdf(webBrowser);
        }

        /// <summary>
        /// Every option checkbox shares this handler. Each toggle re-queries the database and
        /// rebuilds the receipt.
        /// </summary>
        private void OptionCheckBox_CheckedChanged(object a, EventArgs c)
        {
            LoadReport();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var componentResourceManager = new ComponentResourceManager(typeof(FinancialPrintForm));
            printPreviewButton = new ToolStripButton();
            printButton = new ToolStripButton();
            pageSetupButton = new ToolStripButton();
            mainToolStrip = new ToolStrip();
            toolStripSeparator = new ToolStripSeparator();
            paperSizeComboBox = new ToolStripComboBox();
            savePdfButton = new ToolStripButton();
            optionsToolStrip = new ToolStrip();
            showAddressCheckBox = new ValdaLor.Controls.ToolStripCheckBox();
            showAccountTypeCheckBox = new ValdaLor.Controls.ToolStripCheckBox();
            showNotesCheckBox = new ValdaLor.Controls.ToolStripCheckBox();
            showPaymentDateCheckBox = new ValdaLor.Controls.ToolStripCheckBox();
            showFinanceApprovalCheckBox = new ValdaLor.Controls.ToolStripCheckBox();
            webBrowser = new WebBrowser();
            mainToolStrip.SuspendLayout();
            optionsToolStrip.SuspendLayout();
            SuspendLayout();
            printPreviewButton.Image = Properties.Resources.PrintPreview_16;
            printPreviewButton.ImageTransparentColor = Color.Magenta;
            printPreviewButton.Name = "printPreviewToolStripButton";
            printPreviewButton.Size = new Size(87, 22);
            printPreviewButton.Text = @"پیش نمایــش";
            printPreviewButton.ToolTipText = @"پیش نمایــش چاپ";
            printPreviewButton.Click += PrintPreviewButton_Click;
            printButton.Image = Properties.Resources.Print_16;
            printButton.ImageTransparentColor = Color.Magenta;
            printButton.Name = "printToolStripButton";
            printButton.Size = new Size(49, 22);
            printButton.Text = @"چاپ";
            printButton.ToolTipText = @"چاپ گزارش";
            printButton.Click += PrintButton_Click;
            pageSetupButton.Image = Properties.Resources.PrintSetup_16;
            pageSetupButton.ImageTransparentColor = Color.Magenta;
            pageSetupButton.Name = "pageSetupToolStripButton";
            pageSetupButton.Size = new Size(101, 22);
            pageSetupButton.Text = @"تنظیمات چاپ";
            pageSetupButton.Click += PageSetupButton_Click;
            mainToolStrip.Font = new Font("B Koodak", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            mainToolStrip.Items.AddRange(new ToolStripItem[]
            {
                printButton,
                printPreviewButton,
                pageSetupButton,
                toolStripSeparator,
                paperSizeComboBox,
                savePdfButton
            });
            mainToolStrip.Location = new Point(0, 0);
            mainToolStrip.Name = "toolStrip1";
            mainToolStrip.Size = new Size(735, 25);
            mainToolStrip.TabIndex = 5;
            mainToolStrip.Text = @"toolStrip1";
            toolStripSeparator.Name = "toolStripSeparator2";
            toolStripSeparator.Size = new Size(6, 25);
            paperSizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            paperSizeComboBox.FlatStyle = FlatStyle.Standard;
            paperSizeComboBox.Font = new Font("B Koodak", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            paperSizeComboBox.Items.AddRange(new object[]
            {
                "A4",
                "A5"
            });
            paperSizeComboBox.Name = "cmbPapperSize";
            paperSizeComboBox.Size = new Size(100, 25);
            savePdfButton.Image = Properties.Resources.Pdf_16;
            savePdfButton.ImageTransparentColor = Color.Magenta;
            savePdfButton.Name = "savePdfToolStripButton";
            savePdfButton.Size = new Size(92, 22);
            savePdfButton.Text = @"فایل دی پی اف";
            savePdfButton.ToolTipText = @"تبدیل به فایل دی پی اف";
            savePdfButton.Click += SavePdfButton_Click;
            optionsToolStrip.Font = new Font("B Koodak", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            optionsToolStrip.Items.AddRange(new ToolStripItem[]
            {
                showAddressCheckBox,
                showAccountTypeCheckBox,
                showNotesCheckBox,
                showPaymentDateCheckBox,
                showFinanceApprovalCheckBox
            });
            optionsToolStrip.Location = new Point(0, 25);
            optionsToolStrip.Name = "secondToolStrip";
            optionsToolStrip.Size = new Size(735, 25);
            optionsToolStrip.TabIndex = 6;
            optionsToolStrip.Text = @"toolStrip2";
            showAddressCheckBox.BackColor = Color.Transparent;
            showAddressCheckBox.Checked = true;
            showAddressCheckBox.CheckState = CheckState.Checked;
            showAddressCheckBox.Font = new Font("B Koodak", 9f);
            showAddressCheckBox.Margin = new Padding(0, 1, 5, 2);
            showAddressCheckBox.Name = "checkBox1";
            showAddressCheckBox.Size = new Size(79, 22);
            showAddressCheckBox.Text = @"نمایش آدرس";
            showAddressCheckBox.CheckedChanged += OptionCheckBox_CheckedChanged;
            showAccountTypeCheckBox.BackColor = Color.Transparent;
            showAccountTypeCheckBox.Checked = true;
            showAccountTypeCheckBox.CheckState = CheckState.Checked;
            showAccountTypeCheckBox.Font = new Font("B Koodak", 9f);
            showAccountTypeCheckBox.Margin = new Padding(0, 1, 5, 2);
            showAccountTypeCheckBox.Name = "checkBox2";
            showAccountTypeCheckBox.Size = new Size(147, 22);
            showAccountTypeCheckBox.Text = @"نمایش نوع حساب مشتری";
            showAccountTypeCheckBox.CheckedChanged += OptionCheckBox_CheckedChanged;
            showNotesCheckBox.BackColor = Color.Transparent;
            showNotesCheckBox.Checked = false;
            showNotesCheckBox.CheckState = CheckState.Unchecked;
            showNotesCheckBox.Font = new Font("B Koodak", 9f);
            showNotesCheckBox.Margin = new Padding(0, 1, 5, 2);
            showNotesCheckBox.Name = "checkBox3";
            showNotesCheckBox.Size = new Size(69, 22);
            showNotesCheckBox.Text = @"نمایش ملاحظات";
            showNotesCheckBox.CheckedChanged += OptionCheckBox_CheckedChanged;
            showPaymentDateCheckBox.BackColor = Color.Transparent;
            showPaymentDateCheckBox.Checked = true;
            showPaymentDateCheckBox.CheckState = CheckState.Checked;
            showPaymentDateCheckBox.Font = new Font("B Koodak", 9f);
            showPaymentDateCheckBox.Margin = new Padding(0, 1, 5, 2);
            showPaymentDateCheckBox.Name = "checkBox4";
            showPaymentDateCheckBox.Size = new Size(88, 22);
            showPaymentDateCheckBox.Text = @"تاریخ پرداخت";
            showPaymentDateCheckBox.CheckedChanged += OptionCheckBox_CheckedChanged;
            showFinanceApprovalCheckBox.BackColor = Color.Transparent;
            showFinanceApprovalCheckBox.Checked = true;
            showFinanceApprovalCheckBox.CheckState = CheckState.Checked;
            showFinanceApprovalCheckBox.Font = new Font("B Koodak", 9f);
            showFinanceApprovalCheckBox.Margin = new Padding(0, 1, 5, 2);
            showFinanceApprovalCheckBox.Name = "checkBox5";
            showFinanceApprovalCheckBox.Size = new Size(60, 22);
            showFinanceApprovalCheckBox.Text = @"تایید مالی";
            showFinanceApprovalCheckBox.CheckedChanged += OptionCheckBox_CheckedChanged;
            webBrowser.Dock = DockStyle.Fill;
            webBrowser.Location = new Point(0, 50);
            webBrowser.MinimumSize = new Size(20, 20);
            webBrowser.Name = "webBrowser1";
            webBrowser.Size = new Size(735, 343);
            webBrowser.TabIndex = 7;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(735, 393);
            Controls.Add(webBrowser);
            Controls.Add(optionsToolStrip);
            Controls.Add(mainToolStrip);
            Icon = ((Icon) (componentResourceManager.GetObject("$this.Icon")));
            Name = "FrmPrint";
            Text = @"پیش نمایــش چاپ";
            Load += FinancialPrintForm_Load;
            mainToolStrip.ResumeLayout(false);
            mainToolStrip.PerformLayout();
            optionsToolStrip.ResumeLayout(false);
            optionsToolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private List<string> _captions;

        private List<string> _values;

        private int _recordId;

        private FinanceTypes _financeType;

        private PrintTypes _printType;

        private string _templateName;

        private string _fieldPrefix;

        private string _personPrefix;

        private string _numberCaption;

        private string _personCaption;

        private string _checkPaymentCaption;

        private IContainer components;

        private ToolStripButton printPreviewButton;

        private ToolStripButton printButton;

        private ToolStripButton pageSetupButton;

        private ToolStrip mainToolStrip;

        private ToolStripSeparator toolStripSeparator;

        private ToolStripComboBox paperSizeComboBox;

        private ToolStripButton savePdfButton;

        private ToolStrip optionsToolStrip;

        private WebBrowser webBrowser;

        private ValdaLor.Controls.ToolStripCheckBox showAddressCheckBox;

        private ValdaLor.Controls.ToolStripCheckBox showAccountTypeCheckBox;

        private ValdaLor.Controls.ToolStripCheckBox showNotesCheckBox;

        private ValdaLor.Controls.ToolStripCheckBox showPaymentDateCheckBox;

        private ValdaLor.Controls.ToolStripCheckBox showFinanceApprovalCheckBox;
    }
}
