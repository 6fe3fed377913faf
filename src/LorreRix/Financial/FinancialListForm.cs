/*
 * For one kind of financial record chosen at construction, loads rows for a date range from the
 * database into a ListView, keeps a master copy for in-memory text filtering, and shows the row
 * count and a price total in the status bar. The constructor sets the table name, captions, icons,
 * visible buttons and removed columns from the record kind and the selected software edition, and
 * that column layout decides where LoadList writes each value. The Load handler sets the default
 * dates and, for one factor's received or paid documents, a fixed SQL filter. Every activation
 * then calls LoadList, which builds its SQL around GetSourceQuery. Toolbar buttons and Ctrl
 * shortcuts open editor, print, SMS, import and cheque forms for the selected rows, and the add,
 * edit, copy and group-add dialogs reload the list when they return OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using LorreRix.Evidence;
using LorreRix.Properties;
using LorreRix.Report;
using System.Data.OleDb;
using ValdaLor;
using Common;
using Config;
using ExcelImport;
using Formatters;

namespace LorreRix.Financial
{
    public class FinancialListForm : LocalForm
    {        
        /// <summary>
        /// Access rules looked up under the tag tableName + "Setting" at the end of the
        /// constructor, for example "docPaySetting". The add, edit, copy, delete, group-add and
        /// Excel handlers check it before doing anything else.
        /// </summary>
        private UserAccess settingsAccess;
        /// <summary>
        /// Sum of docPri over every row read by the last LoadList, whatever the search filter.
        /// FilterList shows it unchanged when the search box is empty.
        /// </summary>
        private double totalPrice;
        /// <summary>
        /// Record kind fixed at construction. It selects the table, the column layout, the SQL
        /// shape and which editor forms open.
        /// </summary>
        private DocTypes docType;
        /// <summary>
        /// Nonzero only when the list is opened for one factor. For Received and Pay the Load
        /// handler then limits the rows to that factor.
        /// </summary>
        private int factorId;        
        /// <summary>
        /// Master copy of every row from the last LoadList. FilterList rebuilds listView.Items from
        /// it, so rows hidden by a search come back when the search is cleared.
        /// </summary>
        private List<ListViewItem> allItems = new List<ListViewItem>();
        /// <summary>
        /// Every branch of the constructor's switch sets this. It names the SQL table and the
        /// access-tag prefix, and it is passed to the cheque, import and delete helpers.
        /// </summary>
        private string tableName = "docRec";
        private IContainer components;        
        private StatusStrip statusStrip;
        private ToolStrip mainToolStrip;
        private ToolStripButton btnNew;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDelete;
        private ListView listView;
        private ColumnHeader colCode;
        private ColumnHeader colNumber;
        private ColumnHeader colDate;
        private ToolStripStatusLabel lblRowCountCaption;
        private ColumnHeader colPrice;
        private ToolStripStatusLabel lblRowCount;
        private ToolStrip searchToolStrip;
        private ToolStripLabel lblSearch;
        private ToolStripTextBox txtSearch;
        private ToolStripButton btnRefresh;
        private ColumnHeader colPayMethod;
        private ToolStripLabel lblFromDate;
        private ToolStripLabel lblToDate;
        private ColumnHeader colDescription;
        private ToolStripLabel lblPeriod;
        private ToolStripComboBox cmbPeriod;
        private ColumnHeader colRefNo;
        private ToolStripButton btnPreview;
        private ToolStripButton btnThermalPreview;
        /// <summary>
        /// Nullable date pickers that bound docDat. LoadList hands their values to
        /// Utils.GetDateCmd.
        /// </summary>
        private ToolStripEasyDateTime dtpFrom;
        private ToolStripEasyDateTime dtpTo;
        private ToolStripStatusLabel lblSeparator;
        private ToolStripStatusLabel lblTotal;
        private ToolStripButton btnGroupAdd;
        private ToolStripButton btnSms;
        private ToolStripButton btnPrint;
        private ToolStripButton btnSearch;
        private ToolStripLabel lblSearchSeparator;
        private ToolStripButton btnHideToolbar;
        private ToolStripButton btnAutoSize;
        private ToolStripButton btnSettle;
        private ColumnHeader colPerson;
        private ToolStripStatusLabel lblFactorSeparator;
        private ToolStripStatusLabel lblFactorInfo;
        private ToolStripButton btnExcel;
        private ColumnHeader colFactor;
        private ToolStripButton btnCopy;
        private ToolStripButton btnReport;
        /// <summary>
        /// SQL fragment that LoadList appends after the date condition, so it must be empty or
        /// begin with " and". Only the Load handler sets it, for the single-factor case.
        /// </summary>
        private string extraFilter = "";
        /// <summary>
        /// Factor source from the caller. In the Load handler Finance turns it into the factor type
        /// for the filter and the factor name for the status label.
        /// </summary>
        private string factorSource = "";
        /// <summary>
        /// Reused for each send: BtnSms_Click clears it first and then adds one message per row it
        /// reads.
        /// </summary>
        private List<SMSMessage> smsMessages = new List<SMSMessage>();
        /// <summary>
        /// fm chooses the table and layout, and fID with fs name a factor whose documents alone
        /// should be listed. InitializeComponent must run first because it creates the nine columns
        /// that the switch below retitles and removes by index.
        /// </summary>
        public FinancialListForm(DocTypes fm, int fID, string fs)
        {
            InitializeComponent();
            ControlTools.SetFormFont(this);
            // A toolbar image size of 1 switches the main toolbar to small images. The same test
            // below picks the 16-pixel settle icon instead of the 48-pixel one.
            if (Utils.DisplayData.ToolbarImageSize == 1)
            {
                ControlTools.SetToolStripImage(mainToolStrip);
            }
            docType = fm;
            factorId = fID;
            factorSource = fs;
            Utils.EditListViewCurrency(ref listView);
            // Each branch sets tableName, captions and icon, and removes columns so that the
            // remaining order matches what LoadList writes. Indexes shift after each RemoveAt, so
            // the order of removals matters. For Creditor, starting from code, number, date,
            // price, pay method, ref no, description, person, factor: RemoveAt(4) twice drops pay
            // method and ref no, then RemoveAt(5) twice drops person and factor, leaving five
            // columns.
            switch (docType)
            {
                case DocTypes.Received:
                    base.Text = StringResource.financialContren;
                    tableName = "docRec";
                    listView.Columns[0].Text = StringResource.earningCode;
                    listView.Columns[4].Text = StringResource.earnerPerson;
                    base.Icon = Resources.down_48;
                    btnSettle.Image = Resources.FolderDown_48;
                    if (Utils.DisplayData.ToolbarImageSize == 1)
                    {
                        btnSettle.Image = Resources.Down_16;
                    }
                    if (AppSetup.SelectedSoftware == Constants.Softwares.Finance 
                        || AppSetup.SelectedSoftware == Constants.Softwares.Loan)
                    {
                        // Index 8 is the factor column, which LoadList fills only in the
                        // accounting editions.
                        listView.Columns.RemoveAt(8);
                        btnSettle.Enabled = btnSettle.Visible = false;
                    }
                    // In the Bourse edition two fixed label texts are swapped throughout the form,
                    // printing and settling are hidden, and the factor column is removed.
                    if (AppSetup.SelectedSoftware == Constants.Softwares.Bourse)
                    {
                        Utils.TextReplace(this, "بدهکار", "دارند");
                        Utils.TextReplace(this, "بستانکار", "بدهند");
                        btnPrint.Enabled = btnPrint.Visible = false;
                        btnSettle.Enabled = btnSettle.Visible = false;
                        btnSettle.Enabled = btnSettle.Visible = false;
                        listView.Columns.RemoveAt(8);
                        btnSettle.Enabled = btnSettle.Visible = false;
                    }

                    // Settling needs Add rights under the document table's own tag, which is
                    // separate from settingsAccess. Without them the button stays hidden even when
                    // a cheque row later enables it.
                    if (!UserAccess.GetFromTag("docRec").HasAccess(ValdaLor.Classes.AccessRules.Add, false))
                    {
                        btnSettle.Enabled = btnSettle.Visible = false;
                    }
                    break;
                case DocTypes.Pay:
                    base.Text = StringResource.financialContrenPay;
                    tableName = "docPay";
                    listView.Columns[0].Text = StringResource.purchaseFactor;
                    listView.Columns[4].Text = StringResource.recipientPerson;
                    base.Icon = Resources.up_48;                   
                    if (AppSetup.SelectedSoftware == Constants.Softwares.Finance 
                        || AppSetup.SelectedSoftware == Constants.Softwares.Loan)
                    {
                        listView.Columns.RemoveAt(8);
                        btnSettle.Enabled = btnSettle.Visible = false;
                    }
                    if (AppSetup.SelectedSoftware == Constants.Softwares.Bourse)
                    {
                        Utils.TextReplace(this, "بستانکار", "بدهند");
                        Utils.TextReplace(this, "بدهکار", "دارند");
                        btnPrint.Enabled = btnPrint.Visible = false;
                        btnSettle.Enabled = btnSettle.Visible = false;
                        btnSettle.Enabled = btnSettle.Visible = false;
                        listView.Columns.RemoveAt(8);
                        btnSettle.Enabled = btnSettle.Visible = false;
                    }
                    if (!UserAccess.GetFromTag("docPay").HasAccess(ValdaLor.Classes.AccessRules.Add, false))
                    {
                        btnSettle.Enabled = btnSettle.Visible = false;
                    }
                    break;
                case DocTypes.Fund:
                    base.Text = StringResource.fundButton;
                    tableName = "docFun";
                    listView.Columns[0].Text = StringResource.fundCapital;
                    listView.Columns[4].Text = StringResource.shareholder;
                    base.Icon = Resources.down_48;
                    btnSettle.Image = Resources.FolderDown_48;
                    if (Utils.DisplayData.ToolbarImageSize == 1)
                    {
                        btnSettle.Image = Resources.Down_16;
                    }
                    if (AppSetup.SelectedSoftware == Constants.Softwares.Finance 
                        || AppSetup.SelectedSoftware == Constants.Softwares.Loan)
                    {
                        btnSettle.Enabled = btnSettle.Visible = false;
                    }
                    // Fund lists never show the factor column, whatever the edition, so index 8 is
                    // removed unconditionally.
                    listView.Columns.RemoveAt(8);
                    if (!UserAccess.GetFromTag("docFun").HasAccess(ValdaLor.Classes.AccessRules.Add, false))
                    {
                        btnSettle.Enabled = btnSettle.Visible = false;
                    }
                    break;
                case DocTypes.Harvest:
                    base.Text = StringResource.harvestButton;
                    tableName = "docHar";
                    listView.Columns[0].Text = StringResource.harvestCode;
                    listView.Columns[4].Text = StringResource.leaser;
                    base.Icon = Resources.up_48;
                    if (AppSetup.SelectedSoftware == Constants.Softwares.Finance 
                        || AppSetup.SelectedSoftware == Constants.Softwares.Loan)
                    {
                        btnSettle.Enabled = btnSettle.Visible = false;
                    }
                    listView.Columns.RemoveAt(8);
                    if (!UserAccess.GetFromTag("docHar").HasAccess(ValdaLor.Classes.AccessRules.Add, false))
                    {
                        btnSettle.Enabled = btnSettle.Visible = false;
                    }
                    break;
                case DocTypes.Income:
                    base.Text = StringResource.otherEarningReceiving;
                    tableName = "Income";
                    listView.Columns[0].Text = StringResource.earningedCode;
                    listView.Columns[1].Text = StringResource.earningClause;
                    listView.Columns[4].Text = StringResource.person;
                    base.Icon = Resources.Income_64;
                    btnSettle.Image = Resources.FolderDown_48;
                    if (Utils.DisplayData.ToolbarImageSize == 1)
                    {
                        btnSettle.Image = Resources.Down_16;
                    }
                    // Income and Cost have no SMS or group-add tools, and the keyboard handler
                    // skips Ctrl+G and Ctrl+M for them as well.
                    btnSms.Visible = btnSms.Enabled = false;
                    btnGroupAdd.Visible = btnGroupAdd.Enabled = false;
                    if (AppSetup.SelectedSoftware == Constants.Softwares.Finance
                        || AppSetup.SelectedSoftware == Constants.Softwares.Loan)
                    {
                        btnSettle.Enabled = btnSettle.Visible = false;
                    }
                    listView.Columns.RemoveAt(8);
                    if (!UserAccess.GetFromTag("Income").HasAccess(ValdaLor.Classes.AccessRules.Add, false))
                    {
                        btnSettle.Enabled = btnSettle.Visible = false;
                    }
                    break;
                case DocTypes.Cost:
                    base.Text = StringResource.otherCostPayment;
                    tableName = "Cost";
                    listView.Columns[0].Text = StringResource.costCode;
                    listView.Columns[1].Text = StringResource.costClause;
                    listView.Columns[4].Text = StringResource.person;
                    base.Icon = Resources.Cost_48;
                    btnSms.Visible = btnSms.Enabled = false;
                    btnGroupAdd.Visible = btnGroupAdd.Enabled = false;
                    if (AppSetup.SelectedSoftware == Constants.Softwares.Finance
                        || AppSetup.SelectedSoftware == Constants.Softwares.Loan)
                    {
                        btnSettle.Enabled = btnSettle.Visible = false;
                    }
                    listView.Columns.RemoveAt(8);
                    if (!UserAccess.GetFromTag("Cost").HasAccess(ValdaLor.Classes.AccessRules.Add, false))
                    {
                        btnSettle.Enabled = btnSettle.Visible = false;
                    }
                    break;
                case DocTypes.Creditor:
                    base.Text = StringResource.creditorPerson;
                    tableName = "Creditor";
                    listView.Columns[0].Text = StringResource.nameFamily;
                    base.Icon = Resources.Person_Green_16;
                    btnPreview.Visible = btnPreview.Enabled = false;
                    btnThermalPreview.Visible = btnThermalPreview.Enabled = false;
                    // Person lists have no printable document and no cheque settling. The report
                    // button, hidden by default, is shown for them instead.
                    btnSettle.Visible = btnSettle.Enabled = false;
                    if (AppSetup.SelectedSoftware == Constants.Softwares.Finance 
                        || AppSetup.SelectedSoftware == Constants.Softwares.Loan)
                    {
                        btnSettle.Enabled = btnSettle.Visible = false;
                    }
                    listView.Columns.RemoveAt(4);
                    listView.Columns.RemoveAt(4);
                    listView.Columns.RemoveAt(5);
                    listView.Columns.RemoveAt(5);
                    btnReport.Enabled = btnReport.Visible = true;
                    break;
                case DocTypes.Debtor:
                    base.Text = StringResource.debitorPerson;
                    tableName = "Debtor";
                    listView.Columns[0].Text = StringResource.nameFamily;
                    base.Icon = Resources.Person_Red_16;
                    btnPreview.Visible = btnPreview.Enabled = false;
                    btnThermalPreview.Visible = btnThermalPreview.Enabled = false;
                    btnSettle.Visible = btnSettle.Enabled = false;
                    if (AppSetup.SelectedSoftware == Constants.Softwares.Finance 
                        || AppSetup.SelectedSoftware == Constants.Softwares.Loan)
                    {
                        btnSettle.Enabled = btnSettle.Visible = false;
                    }
                    listView.Columns.RemoveAt(4);
                    listView.Columns.RemoveAt(4);
                    listView.Columns.RemoveAt(5);
                    listView.Columns.RemoveAt(5);
                    btnReport.Enabled = btnReport.Visible = true;
                    break;
                case DocTypes.Wage:
                    base.Text = StringResource.wagePayment;
                    tableName = "docWag";
                    listView.Columns[0].Text = StringResource.wageCode;
                    listView.Columns[4].Text = StringResource.wageReciver;
                    base.Icon = Resources.up_48;
                    // The factor column is removed first, so in the Salary editions the two
                    // RemoveAt(4) calls then drop pay method and ref no. That leaves code, number,
                    // date, price, description and person.
                    listView.Columns.RemoveAt(8);
                    if (AppSetup.SelectedSoftware == Constants.Softwares.Salary 
                        || AppSetup.SelectedSoftware == Constants.Softwares.SalaryPlus)
                    {
                        btnSettle.Enabled = btnSettle.Visible = false;
                        btnSms.Enabled = btnSms.Visible = false;
                        btnPrint.Enabled = btnPrint.Visible = false;
                        btnPreview.Enabled = btnPreview.Visible = false;
                        btnThermalPreview.Enabled = btnThermalPreview.Visible = false;
                        btnExcel.Enabled = btnExcel.Visible = false;
                        listView.Columns.RemoveAt(4);
                        listView.Columns.RemoveAt(4);
                    }
                    if (!UserAccess.GetFromTag("docWag").HasAccess(ValdaLor.Classes.AccessRules.Add, false))
                    {
                        btnSettle.Enabled = btnSettle.Visible = false;
                    }
                    break;
            }
            // Read after the switch so the tag uses the final tableName, for example
            // "docWagSetting" for wages.
            settingsAccess = UserAccess.GetFromTag(tableName + "Setting");
        }

        /// <summary>
        /// Load runs before the first Activated, so the dates and extraFilter set here are already
        /// in place for the first LoadList.
        /// </summary>
        private void FinancialListForm_Load(object sender, EventArgs e)
        {
            // CmbPeriod_SelectedIndexChanged ignores index 0, so the next lines set the default
            // range directly: seven days ago through today.
            cmbPeriod.SelectedIndex = 0;
            dtpFrom.Value = System.DateTime.Today.AddDays(-7.0);
            dtpTo.Value = System.DateTime.Today;
            // A DateLanguage of 1 turns off the Persian format on both pickers.
            if (Utils.DisplayData.DateLanguage == 1)
            {
                dtpFrom.UsePersianFormat = false;
                dtpTo.UsePersianFormat = false;
            }
            if (docType == DocTypes.Received
                || docType == DocTypes.Pay)
            {
                // For received or paid documents opened for one factor, the period moves to the
                // last of the eight entries, the SQL is pinned to that factor, and the new,
                // group-add and Excel buttons are disabled.
                if (factorId != 0)
                {
                    cmbPeriod.SelectedIndex = 7;
                    // With factor type T for the source and factorId 42, this appends " and
                    // docFactorType=T and isnull(docFactorID,0) = 42 and isnull(empID,0)=0". Rows
                    // with an empID are therefore left out too.
                    this.extraFilter = " and docFactorType=" 
                        + Finance.GetFactorType(this.factorSource) + " and isnull(docFactorID,0) = " 
                        + this.factorId.ToString() + " and isnull(empID,0)=0";
                    // The status bar shows an extra note built from the factor name and ID.
                    lblFactorSeparator.Visible = lblFactorInfo.Visible = true;
                    lblFactorInfo.Text = 
                        StringResource.finFactorAutoCreator + 
                        Finance.GetFactorName(this.factorSource) + 
                        StringResource.finFactorAutoCreator1 + this.factorId.ToString();
                    btnNew.Enabled = btnGroupAdd.Enabled = btnExcel.Enabled =false;
                }
            }
        }

        /// <summary>
        /// Rebuilds allItems and the visible list from the database, recomputes totalPrice and the
        /// status labels, and disables the selection-driven buttons because clearing the items
        /// drops the selection. The list is hidden while it fills and shown again afterwards.
        /// </summary>
        private void LoadList()
        {
            listView.Visible = false;
            DateTime? value = dtpFrom.Value;
            DateTime? value2 = dtpTo.Value;
            listView.Items.Clear();
            allItems.Clear();
            this.totalPrice = 0.0;
            // Opens the shared DatabaseHelper.Connection, which is closed right after the reader.
            Utils.OpenConnection();
            // The SQL text starts with "where 1=1" so that the date condition and extraFilter,
            // which are empty or begin with " and", can be appended without checking whether a
            // condition already exists. Rows come newest first by ID.
            OleDbDataReader oleDbDataReader = Utils.GetDateCmd("select * from " + GetSourceQuery() + 
                " as doc where 1=1 :filter " + this.extraFilter + 
                " order by ID desc", " and docDat", value, value2).ExecuteReader();
            while (oleDbDataReader.Read())
            {
                // num is the write position in the row. Optional values advance it only where
                // their column exists, so each value lands at the index of its column.
                int num = 0;
                // Sized to the current column count, so a column that is not written, such as the
                // factor column of a row without a factor, stays null.
                string[] array = new string[listView.Columns.Count];
                array[num++] = oleDbDataReader["docNum"].ToString();
                array[num++] = oleDbDataReader["ID"].ToString();
                array[num++] = DateFormatter.FormatDate(DateTime.Parse(oleDbDataReader["docDat"].ToString()));
                array[num++] = Utils.ToNumberStringList(double.Parse(oleDbDataReader["docPri"].ToString()), true);
                // Pay method and ref no are written unless the constructor removed their columns,
                // which it does for Creditor, Debtor, and Wage in the Salary editions.
                if ((docType != DocTypes.Wage
                    || AppSetup.SelectedSoftware != Constants.Softwares.Salary
                    && AppSetup.SelectedSoftware != Constants.Softwares.SalaryPlus)
                    && docType != DocTypes.Creditor
                    && docType != DocTypes.Debtor)
                {
                    array[num++] = GetPayMethodName(oleDbDataReader["docFun"].ToString());
                    array[num++] = oleDbDataReader["docRefNo"].ToString();
                }
                // Line breaks in the description become spaces so each row stays on one line.
                array[num++] = oleDbDataReader["docExp"].ToString().Replace(Environment.NewLine, " ");
                if (docType != DocTypes.Creditor && docType != DocTypes.Debtor)
                {
                    array[num++] = oleDbDataReader["cusName"].ToString();
                }
                if (AppSetup.SelectedSoftware == Constants.Softwares.Accounting
                    || AppSetup.SelectedSoftware == Constants.Softwares.AccountingPlus
                    || AppSetup.SelectedSoftware == Constants.Softwares.AS)
                {
                    if (docType == DocTypes.Received
                    || docType == DocTypes.Pay)
                    {
                        // A row whose docFactorType is "0" gets no factor text. Any other row
                        // shows the factor name, the colon mark and the factor ID.
                        if (oleDbDataReader["docFactorType"].ToString() != "0")
                        {
                            array[num++] = Finance.GetFactorName(oleDbDataReader["docFactorType"].ToString())
                                + StringResource.colonMark + oleDbDataReader["docFactorID"].ToString();
                        }
                    }
                }
                ListViewItem listViewItem = new ListViewItem(array);
                // The document ID is kept in Tag. The edit, copy, delete, print, preview, SMS and
                // settle handlers all read it from there, not from the displayed columns.
                listViewItem.Tag = (int)oleDbDataReader["ID"];
                this.allItems.Add(listViewItem);
                listView.Items.Add(listViewItem);
                // Added for every row read, so the total matches the unfiltered list.
                this.totalPrice += double.Parse(oleDbDataReader["docPri"].ToString());
            }
            // The reader is closed before the connection it uses.
            oleDbDataReader.Close();
            DatabaseHelper.Connection.Close();
            // Shows the total of all loaded rows with the currency label. FilterList overwrites it
            // with the total of matching rows when a search is active.
            lblTotal.Text = StringResource.totalPrices + Utils.ToNumberStringList(this.totalPrice, true) + StringResource.whiteSpace + CurrencyLabel.Currency;
            lblRowCount.Text = listView.Items.Count.ToString();
            // The reload clears the selection, so these buttons stay off until
            // ListView_SelectedIndexChanged enables them again.
            btnPrint.Enabled = btnSettle.Enabled =
                btnThermalPreview.Enabled = btnPreview.Enabled =
                btnSms.Enabled = btnCopy.Enabled = btnEdit.Enabled =
                btnDelete.Enabled = false; 
            listView.Visible = true;
            // When SearchCount is positive and the row count is above it, live filtering stops
            // (see TxtSearch_TextChanged) and the search button appears. Example: with SearchCount
            // 500, 800 rows show the button, while with 300 rows typing filters directly.
            if (Utils.DisplayData.SearchCount > 0 && allItems.Count > Utils.DisplayData.SearchCount)
            {
                btnSearch.Visible = 
                    lblSearchSeparator.Visible = true;
            }
            else
            {
                btnSearch.Visible = lblSearchSeparator.Visible = false;
            }
            // Reapplies a pending search, so a reload keeps the user's filter.
            if (txtSearch.Text != "")
            {
                FilterList();
            }
            // An AutoSizeList setting of 2 keeps the current column widths. Any other value
            // resizes the columns after each load.
            if (Utils.DisplayData.AutoSizeList != 2)
            {
                ControlTools.ListAutoSizeColumns(listView);
            }
        }

        /// <summary>
        /// Returns a parenthesised subquery that LoadList aliases as doc. The document branches
        /// rename table columns to the names LoadList reads, such as docID as ID, de as docFun and
        /// number as docRefNo, so one reading loop serves several tables.
        /// </summary>
        private string GetSourceQuery()
        {
            string result = "";
            switch (docType)
            {
                case DocTypes.Received:
                case DocTypes.Pay:
                    // The customer name comes from a correlated subquery on cusPerslist. A null
                    // docFactorID becomes 0, so the factor filter and the display can treat it as
                    // a number.
                    result = "(select docNum,docID as ID, " + tableName + ".cr as 'docBest',docPri, " +
                             tableName +
                             ".de as 'docfun',docDat,(select cusName from cusPerslist where cusPerslist.cusID = " +
                             tableName + ".cusID) as cusName,'" + tableName + "' as tableTyp," +
                             tableName + ".number as docRefNo," +
                             tableName +
                             ".facPri as docFacPri,docExp,docWeight,docCostPri,docTax,docCoin,docCoinPri,docCoinRate,docdis,docBarkhord,carePri,docFacID as 'docFactorType',isnull(docFactorID,0) as 'docFactorID',empID from " +
                             tableName + ")";
                    // In the Finance, Loan and Bourse editions cr and de swap roles, so de becomes
                    // docBest and cr becomes docfun, which LoadList shows as the pay method. Each
                    // search string includes its alias, so each Replace touches only one column
                    // and the order of the two calls does not matter.
                    if (AppSetup.SelectedSoftware == Constants.Softwares.Finance
                        || AppSetup.SelectedSoftware == Constants.Softwares.Loan
                        || AppSetup.SelectedSoftware == Constants.Softwares.Bourse)
                    {
                        result = result.Replace(".cr as 'docBest'", ".de as 'docBest'").Replace(".de as 'docfun'", ".cr as 'docfun'");
                    }
                    break;
                case DocTypes.Fund:
                case DocTypes.Harvest:
                    result = "(select docNum,docID as ID,cr as 'docBest',docPri,de as 'docFun',docDat," +
                             "(select cusName from cusPerslist where cusPerslist.cusID = " +
                             tableName + ".cusID) as cusName,'" + tableName +
                             "' as tableTyp,number as docRefNo," + tableName +
                             ".facPri as docFacPri,docExp,docWeight,docCostPri,docTax,docCoin,docCoinPri,docCoinRate,docdis,docBarkhord,carePri,isnull(docFactorID,0) as 'docFactorID' from " +
                             tableName + ")";
                    break;
                case DocTypes.Income:
                case DocTypes.Cost:
                    // cusName is read straight from the table here instead of being looked up.
                    // docTypStr holds the income caption when docTyp is 21 and the cost caption
                    // otherwise.
                    result = "(select docNum,docID as ID,cr as 'docBest',docPri,de as 'docFun',docDat,cusName," +
                             "'" + tableName + "' as tableTyp,number as docRefNo," +
                             tableName +
                             ".facPri as docFacPri,docExp,docWeight,docCostPri,docTax,docCoin,docCoinPri,docCoinRate,docdis,docBarkhord,carePri,isnull(docFactorID,0) as 'docFactorID',docTyp, case docTyp when 21 then '" +
                             StringResource.financialIncome + "' else '" + StringResource.financialCost +
                             "' end as docTypStr from " + tableName + ")";
                    break;
                case DocTypes.Creditor:
                case DocTypes.Debtor:
                    // Lists only active persons with an open amount: a positive credit amount with
                    // cusPerTyp 1, or a positive debit amount with cusPerTyp 2. Example: an active
                    // person with cusPerTyp 2 and cusDebAmo 0 is left out.
                    result = "(select *,'" + tableName + "' as tableTyp from " + tableName +
                             " where cusIsActiv = 1 and ((cusCreAmo>0 and cusPerTyp = 1) or (cusDebAmo>0 and cusPerTyp = 2)))";
                    break;
                case DocTypes.Wage:
                    // In the Salary editions the wage list comes from cusPerslist rows with
                    // cusPerTyp 3, with name and family joined into docSubFamily.
                    if (AppSetup.SelectedSoftware == Constants.Softwares.Salary
                        || AppSetup.SelectedSoftware == Constants.Softwares.SalaryPlus)
                    {
                        result = "(select [cusName] +' '+[cusFamily] as [docSubFamily],[cusID],[cusTel],[cusFax],[cusMob],[cusEmail],[cusAddress],[cusIsActiv],[cusRegID],[cusPerTyp],[cusIsSef],[cusDatSys],[cusTimSys],[cusCreAmo],[cusCreFi],[cusDebAmo],[cusDebFi],[cusFami],[cuslocname],[cusHamname],'" + tableName + "'as [tableTyp] from cusPerslist where [cusPerTyp] = 3)";
                    }
                    else
                    {
                        // In other editions, receipts with docTyp 8 or 19 are joined through
                        // workerList to workerSalaryFinal and grouped per receipt. salarySum is
                        // minus the sum of distinct salaryPri values, and remSum is docPri minus
                        // that sum, so equal salary amounts count once. Example: docPri 1000 with
                        // salary rows 300, 300 and 200 gives salarySum -500 and remSum 500. With
                        // no matching salary rows the SUM is NULL, so both columns are NULL.
                        result = "(select [docFacPri],[docFunNam],[docHarNam],receipt.[docID],receipt.[docNum],receipt.[docTyp],receipt.[cusID],receipt.[de],receipt.[cr],[docTax],[docFacID],[docFactorID],[docFactorInstallment],[docWeight],[docCostPri],[docTaxPri],[docCoin],[docCoinPri],[docCoinRate],[docExp],[docRefNo],[docTaxNum],[docDat],[docTim],[docCanDes],[docSys],[docisSys],[docHasCheque],[docisRepat],[docisExist],receipt.[docPri],-1*sum(distinct workerSalaryFinal.salaryPri) as 'salarySum',receipt.[docPri]-sum(distinct workerSalaryFinal.salaryPri) as 'remSum',[docTill],[docDis],[docBarkhord],[carePri],[docDep],[docTer],[docTasTyp],[cusName]+' '+[cusFamily] as docSubFamily,'" + tableName + "' as [tableTyp] from docWag as receipt left outer join workerList on receipt.cusID = workerList.logCusID left outer join workerSalaryFinal on workerList.ID=workerSalaryFinal.workerID " +
                                 " where receipt.docTyp in (8,19) group by receipt.[docID],receipt.[docNum],receipt.[docTyp],receipt.[cusID],receipt.[de],receipt.[cr],[docTax],[docFacID],[docFactorID],[docFactorInstallment],[docWeight],[docCostPri],[docTaxPri],[docCoin],[docCoinPri],[docCoinRate],[docExp],[docRefNo],[docTaxNum],[docDat],[docTim],[docCanDes],[docSys],[docisSys],[docHasCheque],[docisRepat],[docisExist],receipt.[docPri],[docTill],[docDis],[docBarkhord],[carePri],[docDep],[docTer],[docTasTyp],[cusName],[cusFamily],[docFacPri],[docFunNam],[docHarNam]) as docWag";
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Maps the docFun text to a caption: "1" gives cash, "2" pOSMessage, "3" writeCheckStr and
        /// "4" transferMessage. Any other text, including the empty string a database null yields,
        /// gives an empty cell. The selection, delete and settle code compare sub-item 4 against
        /// the writeCheckStr caption, so changing that mapping changes those checks as well.
        /// </summary>
        private string GetPayMethodName(string a)
        {
            if (a == "3")
            {
                return StringResource.writeCheckStr;
            }
            if (a == "2")
            {
                return StringResource.pOSMessage;
            }
            if (a == "1")
            {
                return StringResource.cash;
            }
            if (a == "4")
            {
                return StringResource.transferMessage;
            }
            return "";
        }

        /// <summary>
        /// With a selection, the row buttons are enabled. Buttons the constructor hid stay
        /// invisible even when enabled here. btnSettle is set only when the first selected row is a
        /// cheque, so otherwise it keeps its previous state, which LoadList and FilterList leave as
        /// false.
        /// </summary>
        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count > 0)
            {
                btnDelete.Enabled = btnEdit.Enabled =
                    btnCopy.Enabled = btnSms.Enabled = btnPreview.Enabled =
                    btnThermalPreview.Enabled = btnPrint.Enabled = true;
                // Sub-item 4 is the pay method. A cheque enables Settle, and the early return keeps
                // the other buttons enabled.
                if (listView.SelectedItems[0].SubItems[4].Text == StringResource.writeCheckStr)
                {
                    btnSettle.Enabled = true;
                    return;
                }
            }
            else
            {
                btnDelete.Enabled = btnEdit.Enabled =
                    btnCopy.Enabled = btnSms.Enabled = btnPreview.Enabled =
                    btnThermalPreview.Enabled = btnPrint.Enabled =
                    btnSettle.Enabled = false; 
            }
        }

        /// <summary>
        /// The comparer is created on the first header click and reused after that. Each later
        /// click passes the new column to UpdateComparer, and Sort reorders the current items.
        /// </summary>
        private void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (listView.ListViewItemSorter == null)
            {
                listView.ListViewItemSorter = new ListViewItemComparer(e.Column);
            }
            else
            {
                ((ListViewItemComparer)listView.ListViewItemSorter).UpdateComparer(e.Column);
            }
            listView.Sort();
        }

        /// <summary>
        /// Needs Add rights under settingsAccess. It opens the add form for the record kind with ID
        /// 0, and the default branch serves Debtor and any kind without its own case. The list
        /// reloads only when the dialog returns OK.
        /// </summary>
        private void BtnNew_Click(object sender, EventArgs e)
        {
            if (!settingsAccess.HasAccess(ValdaLor.Classes.AccessRules.Add, true))
            {
                return;
            }
            Form form = new ReceiveAddForm(0, "docRec");
            switch (docType)
            {
                case DocTypes.Received:
                    form = new ReceiveAddForm(0, "docRec");
                    break;
                case DocTypes.Pay:
                    form = new PayAddForm(0, "docPay");
                    break;
                case DocTypes.Fund:
                    form = new FundAddForm(0, "docFun");
                    break;
                case DocTypes.Harvest:
                    form = new HarvestAddForm(0, "docHar");
                    break;
                case DocTypes.Income:
                    form = new IncomeAddForm(0, "Income");
                    break;
                case DocTypes.Cost:
                    form = new CostAddForm(0, "Cost");
                    break;
                case DocTypes.Creditor:
                    form = new CreditorAddForm(0, "Creditor");
                    break;
                default:
                    form = new DebtorAddForm(0, "Debtor");
                    break;
            }
            if (form.ShowDialog() == DialogResult.OK)
            {
                LoadList();
            }
        }

        /// <summary>
        /// Also wired to the list's DoubleClick. It uses the first selected row's Tag, so it needs
        /// a selection, which the enabled button, a double-click on a row and the Ctrl+E check all
        /// provide. The dispatch is the same as BtnNew_Click, but with Edit rights and the selected
        /// ID.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            if (!settingsAccess.HasAccess(ValdaLor.Classes.AccessRules.Edit, true))
            {
                return;
            }
            int iD = (int)listView.SelectedItems[0].Tag;
            Form form = new ReceiveAddForm(iD, "docRec");
            switch (docType)
            {
                case DocTypes.Received:
                    form = new ReceiveAddForm(iD, "docRec");
                    break;
                case DocTypes.Pay:
                    form = new PayAddForm(iD, "docPay");
                    break;
                case DocTypes.Fund:
                    form = new FundAddForm(iD, "docFun");
                    break;
                case DocTypes.Harvest:
                    form = new HarvestAddForm(iD, "docHar");
                    break;
                case DocTypes.Income:
                    form = new IncomeAddForm(iD, "Income");
                    break;
                case DocTypes.Cost:
                    form = new CostAddForm(iD, "Cost");
                    break;
                case DocTypes.Creditor:
                    form = new CreditorAddForm(iD, "Creditor");
                    break;
                default:
                    form = new DebtorAddForm(iD, "Debtor");
                    break;
            }
            if (form.ShowDialog() == DialogResult.OK)
            {
                LoadList();
            }
        }

        /// <summary>
        /// Needs Delete rights and a Yes answer in the confirmation box. Every selected row is
        /// deleted, not just the first.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (!settingsAccess.HasAccess(ValdaLor.Classes.AccessRules.Delete, true))
            {
                return;
            }
            if (MessageBoxFa.Show(
                    StringResource.doYouWantToDeleteSelectedDoc, 
                    StringResource.confirm, 
                    MessageBoxFaButtons.YesNo, 
                    MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
            {
                Utils.OpenConnection();
                int i = 0;
                // Each selected row is handled in turn. The document, its voucher and its rows in
                // the "<table>Set" table are removed, and Check.CheckDelete runs only when sub-item
                // 4 is the cheque pay method. The list is reloaded once at the end.
                while (i < listView.SelectedItems.Count)
                {
                    // The ListView is not changed until the final LoadList, so SelectedItems keeps
                    // the same indexes throughout the loop.
                    int selID = (int)listView.SelectedItems[i].Tag;
                    // Linked rows go first. For docPay ID 12 this runs: delete from docPaySet
                    // where tableName = 'docPay' and tableRowID = 12.
                    DatabaseHelper.ExecuteNonQuery("delete from " 
                        + tableName + "Set where tableName = '" + 
                        tableName + "' and tableRowID = " + selID.ToString());
                    // The OleDb provider binds ? placeholders by position, so the parameter name
                    // serves only as a label.
                    OleDbCommand deleteCommand = new OleDbCommand("delete from " + tableName + " where docID = ?", DatabaseHelper.Connection);
                    deleteCommand.Parameters.AddWithValue("@docID", selID);
                    deleteCommand.ExecuteNonQuery();
                    FinanceAddForm.DeleteVoucher(docType, selID);
                    if (listView.SelectedItems[i].SubItems[4].Text == StringResource.writeCheckStr)
                    {
                        Check.CheckDelete(tableName, selID);
                    }
                    i++;
                }
                DatabaseHelper.Connection.Close();
                LoadList();
            }
        }

        /// <summary>
        /// Live filtering runs on each keystroke only while SearchCount is zero or less or the row
        /// count is within it. Above that limit, btnSearch is needed.
        /// </summary>
        private void TxtSearch_TextChanged(object sender, EventArgs e)
        {
            if (Utils.DisplayData.SearchCount > 0 && allItems.Count > Utils.DisplayData.SearchCount)
            {
                return;
            }
            FilterList();
        }

        /// <summary>
        /// The reload comes before clearing the text, so LoadList first reapplies the old search.
        /// The text change then fires TxtSearch_TextChanged, which shows every row again unless the
        /// list is above the live-search limit.
        /// </summary>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            LoadList();
            txtSearch.Text = "";
        }

        /// <summary>
        /// Index 0 leaves the pickers alone. Any other index starts both dates at today and lets
        /// Utils.SetDates adjust them before they are copied to the pickers. Changing the period
        /// does not reload the list.
        /// </summary>
        private void CmbPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPeriod.SelectedIndex > 0)
            {
                DateTime? value = DateTime.Today;
                DateTime? value2 = DateTime.Today;
                Utils.SetDates(cmbPeriod.SelectedIndex, ref value, ref value2);
                dtpFrom.Value = value;
                dtpTo.Value = value2;
            }
        }

        /// <summary>
        /// Opens the A5 print form for the first selected row, with docType converted through
        /// DatabaseHelper.GetDocType.
        /// </summary>
        private void BtnPreview_Click(object sender, EventArgs e)
        {
            new FinancialPrintForm((int)listView.SelectedItems[0].Tag, PrintTypes.A5, DatabaseHelper.GetDocType(docType)).ShowDialog();
        }

        /// <summary>
        /// Same as BtnPreview_Click but with the thermal print type.
        /// </summary>
        private void BtnThermalPreview_Click(object sender, EventArgs e)
        {
            new FinancialPrintForm((int)listView.SelectedItems[0].Tag, PrintTypes.Thermal, DatabaseHelper.GetDocType(docType)).ShowDialog();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form even while the
        /// list or the search box has focus. The first chain handles keys that work without a
        /// selection. The second block runs only with a selection, so the handlers it calls can
        /// read SelectedItems[0]. Handlers are called directly, so button visibility does not limit
        /// them; only the conditions here and the access checks inside the handlers do.
        /// </summary>
        private void FinancialListForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Clears the search before reloading, the reverse of BtnRefresh_Click, so the reload
            // shows every row.
            if (e.KeyCode == Keys.F5)
            {
                txtSearch.Text = "";
                LoadList();
            }
            else if (e.Control && e.KeyCode == Keys.N)
            {
                BtnNew_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.G)
            {
                if (docType != DocTypes.Cost && docType != DocTypes.Income)
                {
                    BtnGroupAdd_Click(sender, e);
                }
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                if (docType != DocTypes.Cost && docType != DocTypes.Income)
                {
                    BtnExcel_Click(sender, e);
                }
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                if (docType == DocTypes.Debtor || docType == DocTypes.Creditor)
                {
                    BtnReport_Click(sender, e);
                }
            }
            else if (e.Control && e.KeyCode == Keys.F)
            {
                txtSearch.Focus();
            }
            if (listView.SelectedItems.Count > 0)
            {
                if (e.Control && e.KeyCode == Keys.E)
                {
                    BtnEdit_Click(sender, e);
                    return;
                }
                if (e.Control && e.KeyCode == Keys.D)
                {
                    BtnDelete_Click(sender, e);
                    return;
                }
                if (e.Control && e.KeyCode == Keys.C)
                {
                    BtnCopy_Click(sender, e);
                    return;
                }
                if (e.Control && e.KeyCode == Keys.P)
                {
                    if (docType != DocTypes.Creditor && docType != DocTypes.Debtor)
                    {
                        BtnPreview_Click(sender, e);
                        return;
                    }
                }
                else if (e.Control && e.KeyCode == Keys.Q)
                {
                    if (docType != DocTypes.Creditor && docType != DocTypes.Debtor)
                    {
                        BtnThermalPreview_Click(sender, e);
                        return;
                    }
                }
                else if (e.Control && e.KeyCode == Keys.R)
                {
                    if (AppSetup.SelectedSoftware != Constants.Softwares.Bourse)
                    {
                        BtnPrint_Click(sender, e);
                        return;
                    }
                }
                else
                {
                    if (e.Control && e.KeyCode == Keys.M)
                    {
                        if (docType != DocTypes.Cost && docType != DocTypes.Income)
                        {
                            BtnSms_Click(sender, e);
                            return;
                        }
                    }
                    else if (e.Control && e.KeyCode == Keys.K)
                    {
                        if (docType != DocTypes.Creditor && docType != DocTypes.Debtor)
                        {
                            BtnSettle_Click(sender, e);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same Add check as BtnNew_Click. The default branch opens the debtor group form for
        /// Debtor and for any kind without its own case.
        /// </summary>
        private void BtnGroupAdd_Click(object sender, EventArgs e)
        {
            if (!settingsAccess.HasAccess(ValdaLor.Classes.AccessRules.Add, true))
            {
                return;
            }
            Form form = new ReceiveAddGroupForm();
            switch (docType)
            {
                case DocTypes.Received:
                    form = new ReceiveAddGroupForm();
                    break;
                case DocTypes.Pay:
                    form = new PayAddGroupForm();
                    break;
                case DocTypes.Fund:
                    form = new FundAddGroupForm();
                    break;
                case DocTypes.Harvest:
                    form = new HarvestAddGroupForm();
                    break;
                case DocTypes.Creditor:
                    form = new CreditorAddGroupForm();
                    break;
                default:
                    form = new DebtorAddGroupForm();
                    break;
            }
            if (form.ShowDialog() == DialogResult.OK)
            {
                LoadList();
            }
        }

        /// <summary>
        /// Builds one SMS per selected document from the template of the SMS section that matches
        /// docType, then passes the list to SMSSendingForm. It needs at least one selected row,
        /// which the button's enabled state and the keyboard handler provide.
        /// </summary>
        private void BtnSms_Click(object sender, EventArgs e)
        {
            SMSSection sMSSection = Array.Find(AppSetup.SmsSections, IsCurrentSmsSection);
            this.smsMessages.Clear();
            string text = "";
            for (int i = 0; i < listView.SelectedItems.Count; i++)
            {
                // For Tags 5 and 9 on docRec the loop gives "docRec.ID=5 or docRec.ID=9 or ", and
                // the Substring below drops the final "or ", leaving a trailing space.
                text = text + tableName + ".ID=" + listView.SelectedItems[i].Tag?.ToString() + " or ";
            }
            text = text.Substring(0, text.Length - 3);
            Utils.OpenConnection();
            string cmdTxtInner = "select " + tableName + ".*,cusPerslist.cusTel from " + 
                tableName + " left outer join cusPerslist on " + tableName 
                + ".cusID = cusPerslist.cusID where " + text;
            // Creditor and Debtor rows are read from their own table, without the phone join.
            if (docType == DocTypes.Creditor 
                || docType == DocTypes.Debtor)
            {
                cmdTxtInner = "select " + tableName + ".* from " + tableName + " where " + text;
            }
            OleDbDataReader oleDbDataReader = new OleDbCommand(cmdTxtInner, DatabaseHelper.Connection).ExecuteReader();
            while (oleDbDataReader.Read())
            {
                // A row with no phone number still produces an entry, with empty message text.
                if (oleDbDataReader["cusTel"].ToString() == "")
                {
                    this.smsMessages.Add(new 
                        SMSMessage(oleDbDataReader["cusName"].ToString().Trim(), 
                        oleDbDataReader["cusTel"].ToString(), ""));
                }
                else
                {
                    // Each placeholder string from StringResource in the section template is
                    // replaced with a column of the row. The due-date placeholder gets today's
                    // date, and the docFun and docRefNo placeholders are skipped for Creditor and
                    // Debtor.
                    string text2 = sMSSection.Text;
                    text2 = text2.Replace(StringResource.financeSection_FinancialDocType, 
                        oleDbDataReader["cusName"].ToString());
                    text2 = text2.Replace(StringResource.financialSection_PersonName, 
                        oleDbDataReader["cusFamily"].ToString());
                    text2 = text2.Replace(StringResource.financeSection_DocTypeText, 
                        oleDbDataReader["docNum"].ToString());
                    text2 = text2.Replace(StringResource.financialSection_DocDate, 
                        DateFormatter.FormatDate((DateTime)oleDbDataReader["docDat"]));
                    text2 = text2.Replace(StringResource.adminSection_price, 
                        Utils.ToNumberString(
                            double.Parse(oleDbDataReader["docPri"].ToString()), true));
                    text2 = text2.Replace(StringResource.financeSection_prom, 
                        oleDbDataReader["docExp"].ToString());
                    if (docType != DocTypes.Creditor && docType != DocTypes.Debtor)
                    {
                        text2 = text2.Replace(StringResource.financeSection_docFun, 
                            oleDbDataReader["docNum"].ToString());
                    }
                    text2 = text2.Replace(StringResource.financialSection_DueDate, 
                        DateFormatter.FormatDate(DateTime.Today));
                    if (docType != DocTypes.Creditor 
                        && docType != DocTypes.Debtor)
                    {
                        text2 = text2.Replace(StringResource.financeSection_docRefNo, 
                            oleDbDataReader["number"].ToString());
                    }
                    this.smsMessages.Add(new 
                        SMSMessage(oleDbDataReader["cusName"].ToString().Trim(), 
                        oleDbDataReader["cusTel"].ToString(), DateFormatter.NormalizeText(text2)));
                }
            }
            oleDbDataReader.Close();
            // The connection is closed before the modal sending form opens, so it is not held
            // while that dialog is in use.
            DatabaseHelper.Connection.Close();
            new SMSSendingForm(smsMessages).ShowDialog();
        }

        /// <summary>
        /// Prints the first selected row on A5 through DocPrintForm. Ctrl+R reaches it only outside
        /// the Bourse edition.
        /// </summary>
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            new LorreRix.Report.DocPrintForm((int)listView.SelectedItems[0].Tag, docType, PrintTypes.A5).ShowDialog();
        }

        /// <summary>
        /// Manual search for when live filtering is off. The list is hidden while FilterList
        /// refills it.
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            listView.Visible = false;
            FilterList();
            listView.Visible = true;
        }

        /// <summary>
        /// Refills the visible list from allItems using the search text and recomputes the status
        /// total from the rows shown. The query and each cell both pass through
        /// DateFormatter.NormalizeDigits before they are compared.
        /// </summary>
        private void FilterList()
        {
            double num = 0.0;
            double num2 = 0.0;
            listView.Items.Clear();
            string b = DateFormatter.NormalizeDigits(txtSearch.Text);
            if (string.IsNullOrEmpty(b))
            {
                listView.Items.AddRange(allItems.ToArray());
                num = this.totalPrice;
            }
            else
            {
                // A row matches when any sub-item contains the text, and the inner loop stops at
                // the first hit so the row is added once. Its price comes from sub-item 3, and if
                // that text does not parse the row is still shown but left out of the total.
                // Example: matching rows priced 1200 and 300 give a total of 1500.
                foreach (ListViewItem listViewItem in this.allItems)
                {
                    for (int i = 0; i < listViewItem.SubItems.Count; i++)
                    {
                        if (DateFormatter.NormalizeDigits(listViewItem.SubItems[i].Text).Contains(b))
                        {
                            listView.Items.Add(listViewItem);
                            if (!double.TryParse(listViewItem.SubItems[3].Text, out num2))
                            {
                                break;
                            }
                            num += num2;
                            break;
                        }
                    }
                }
            }
            lblTotal.Text = StringResource.totalPrices + Utils.ToNumberStringList(num, true) + StringResource.whiteSpace + CurrencyLabel.Currency;
            lblRowCount.Text = listView.Items.Count.ToString();
            // Refilling drops the selection, so the selection-driven buttons are reset just as in
            // LoadList.
            btnPrint.Enabled = btnSettle.Enabled =
                btnThermalPreview.Enabled = btnPreview.Enabled = btnDelete.Enabled =
                btnEdit.Enabled = btnCopy.Enabled = btnSms.Enabled = false; 
        }

        /// <summary>
        /// Shows or hides the main toolbar and swaps the arrow image to match the new state.
        /// </summary>
        private void BtnHideToolbar_Click(object sender, EventArgs e)
        {
            if (mainToolStrip.Visible)
            {
                mainToolStrip.Visible = false;
                btnHideToolbar.Image = Resources.down_1_16;
                return;
            }
            mainToolStrip.Visible = true;
            btnHideToolbar.Image = Resources.up_1_16;
        }

        private void BtnAutoSize_Click(object sender, EventArgs e)
        {
            ControlTools.ListAutoSizeColumns(listView);
        }

        private void BtnSettle_Click(object sender, EventArgs e)
        {
            // Settling is only offered when sub-item 4 is the cheque pay method. Pay,
            // cost, harvest and wage documents open the buy cheque list, and all others open the
            // sell cheque list.
            if (listView.SelectedItems[0].SubItems[4].Text == StringResource.writeCheckStr)
            {
                // The cheque list opens without blocking, with MdiParent set to this form's
                // ParentForm.
                int iD = (int)listView.SelectedItems[0].Tag;
                if (docType == DocTypes.Pay
                    || docType == DocTypes.Cost
                    || docType == DocTypes.Harvest
                    || docType == DocTypes.Wage)
                {
                    new BuyCheckListForm(iD, tableName)
                    {
                        MdiParent = this.ParentForm
                    }.Show();
                }
                else
                {
                    new SellCheckListForm(iD, tableName)
                    {
                        MdiParent = this.ParentForm
                    }.Show();
                }
            }
        }

        /// <summary>
        /// Reloads on every activation, so coming back from any dialog or other window shows
        /// current data. Each reload also discards the current selection.
        /// </summary>
        private void FinancialListForm_Activated(object sender, EventArgs e)
        {
            LoadList();
        }

        /// <summary>
        /// Checks settingsAccess with the Add and Edit flags combined into one value. Creditor and
        /// Debtor get the simple wizard, Cost and Income the extended one, and every other kind the
        /// full one. The list reloads afterwards whatever the wizard did.
        /// </summary>
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            if (!settingsAccess.HasAccess(ValdaLor.Classes.AccessRules.Add | ValdaLor.Classes.AccessRules.Edit, true))
            {
                return;
            }
            if (docType == DocTypes.Creditor || docType == DocTypes.Debtor)
            {
                ExcelImporter.ShowSimpleImportWizard(tableName, docType);
            }
            else if (docType == DocTypes.Cost || docType == DocTypes.Income)
            {
                ExcelImporter.ShowExtendedImportWizard(tableName, docType);
            }
            else
            {
                ExcelImporter.ShowFullImportWizard(tableName, docType);
            }
            LoadList();
        }

        /// <summary>
        /// Opens the same editor with the same selected ID as BtnEdit_Click. The only difference is
        /// the access check, which asks for Add rights instead of Edit.
        /// </summary>
        private void BtnCopy_Click(object sender, EventArgs e)
        {
            if (!settingsAccess.HasAccess(ValdaLor.Classes.AccessRules.Add, true))
            {
                return;
            }
            int iD = (int)listView.SelectedItems[0].Tag;
            Form form = new ReceiveAddForm(iD, "docRec");
            switch (docType)
            {
                case DocTypes.Received:
                    form = new ReceiveAddForm(iD, "docRec");
                    break;
                case DocTypes.Pay:
                    form = new PayAddForm(iD, "docPay");
                    break;
                case DocTypes.Fund:
                    form = new FundAddForm(iD, "docFun");
                    break;
                case DocTypes.Harvest:
                    form = new HarvestAddForm(iD, "docHar");
                    break;
                case DocTypes.Income:
                    form = new IncomeAddForm(iD, "Income");
                    break;
                case DocTypes.Cost:
                    form = new CostAddForm(iD, "Cost");
                    break;
                case DocTypes.Creditor:
                    form = new CreditorAddForm(iD, "Creditor");
                    break;
                default:
                    form = new DebtorAddForm(iD, "Debtor");
                    break;
            }
            if (form.ShowDialog() == DialogResult.OK)
            {
                LoadList();
            }
        }

        /// <summary>
        /// Opens the creditor and debtor report without blocking, as a child of this form's
        /// ParentForm. Only those two kinds make this button visible.
        /// </summary>
        private void BtnReport_Click(object sender, EventArgs e)
        {
            new CreDebReportForm(docType)
            {
                MdiParent = this.ParentForm
            }.Show();
        }

        /// <summary>
        /// Disposes the components container, when present, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls. The order of the nine ColumnHeaders (code, number, date, price,
        /// pay method, ref no, description, person, factor) is what the constructor's index-based
        /// retitling and RemoveAt calls rely on. It also wires the list's DoubleClick to
        /// BtnEdit_Click, turns on KeyPreview, starts the selection buttons disabled and the report
        /// button hidden, and hooks up Load, Activated and KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FinancialListForm));
            listView = new ListView();
            colCode = new ColumnHeader();
            colNumber = new ColumnHeader();
            colDate = new ColumnHeader();
            colPrice = new ColumnHeader();
            colPayMethod = new ColumnHeader();
            colRefNo = new ColumnHeader();
            colDescription = new ColumnHeader();
            colPerson = new ColumnHeader();
            colFactor = new ColumnHeader();
            searchToolStrip = new ToolStrip();
            lblSearch = new ToolStripLabel();
            txtSearch = new ToolStripTextBox();
            btnSearch = new ToolStripButton();
            lblSearchSeparator = new ToolStripLabel();
            lblFromDate = new ToolStripLabel();
            dtpFrom = new ToolStripEasyDateTime();
            lblToDate = new ToolStripLabel();
            dtpTo = new ToolStripEasyDateTime();
            lblPeriod = new ToolStripLabel();
            cmbPeriod = new ToolStripComboBox();
            btnRefresh = new ToolStripButton();
            btnHideToolbar = new ToolStripButton();
            btnAutoSize = new ToolStripButton();
            mainToolStrip = new ToolStrip();
            btnNew = new ToolStripButton();
            btnEdit = new ToolStripButton();
            btnDelete = new ToolStripButton();
            btnCopy = new ToolStripButton();
            btnPreview = new ToolStripButton();
            btnThermalPreview = new ToolStripButton();
            btnPrint = new ToolStripButton();
            btnSms = new ToolStripButton();
            btnGroupAdd = new ToolStripButton();
            btnExcel = new ToolStripButton();
            btnSettle = new ToolStripButton();
            btnReport = new ToolStripButton();
            statusStrip = new StatusStrip();
            lblRowCountCaption = new ToolStripStatusLabel();
            lblRowCount = new ToolStripStatusLabel();
            lblSeparator = new ToolStripStatusLabel();
            lblTotal = new ToolStripStatusLabel();
            lblFactorSeparator = new ToolStripStatusLabel();
            lblFactorInfo = new ToolStripStatusLabel();
            searchToolStrip.SuspendLayout();
            mainToolStrip.SuspendLayout();
            statusStrip.SuspendLayout();
            SuspendLayout();
            listView.Columns.AddRange(
                new ColumnHeader[]
                { 
                    colCode, 
                    colNumber, 
                    colDate, 
                    colPrice, 
                    colPayMethod, 
                    colRefNo, 
                    colDescription, 
                    colPerson, 
                    colFactor
                }
            );
            listView.Dock = DockStyle.Fill;
            listView.FullRowSelect = true;
            listView.GridLines = true;
            listView.HideSelection = false;
            listView.Location = new Point(0, 94);
            listView.Name = "ورودی های مالی";
            listView.RightToLeftLayout = true;
            listView.Size = new Size(1206, 294);
            listView.TabIndex = 2;
            listView.UseCompatibleStateImageBehavior = false;
            listView.View = View.Details;
            listView.ColumnClick += new ColumnClickEventHandler(ListView_ColumnClick);
            listView.SelectedIndexChanged += new EventHandler(ListView_SelectedIndexChanged);
            listView.DoubleClick += new EventHandler(BtnEdit_Click);
            colCode.Text = "کد سند";
            colCode.Width = 80;
            colNumber.Text = "شماره سند";
            colNumber.Width = 130;
            colDate.Text = "تاریخ سند";
            colDate.Width = 110;
            colPrice.Text = "جمع/مبلغ سند";
            colPrice.Width = 120;
            colPayMethod.Text = "شماره ارجاع";
            colPayMethod.Width = 100;
            colRefNo.Text = "شماره عادی";
            colRefNo.Width = 100;
            colDescription.Text = "شرح سند";
            colDescription.Width = 300;
            colPerson.Text = "اشخاص";
            colPerson.Width = 120;
            colFactor.Text = "شماره فاکتور";
            colFactor.Width = 100;
            searchToolStrip.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            searchToolStrip.Items.AddRange(
                new ToolStripItem[]
                { 
                    lblSearch, 
                    txtSearch, 
                    btnSearch, 
                    lblSearchSeparator, 
                    lblFromDate, 
                    dtpFrom, 
                    lblToDate, 
                    dtpTo, 
                    lblPeriod, 
                    cmbPeriod, 
                    btnRefresh, 
                    btnHideToolbar, 
                    btnAutoSize
                }
            );
            searchToolStrip.Location = new Point(0, 69);
            searchToolStrip.Name = "toolStrip3";
            searchToolStrip.Size = new Size(1206, 25);
            searchToolStrip.TabIndex = 4;
            searchToolStrip.Text = "toolStrip3";
            lblSearch.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSearch.Name = "toolStripLabel1";
            lblSearch.Size = new Size(49, 22);
            lblSearch.Text = "جستجو";
            txtSearch.BorderStyle = BorderStyle.FixedSingle;
            txtSearch.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtSearch.Name = "ToolStripTbSearch";
            txtSearch.Size = new Size(100, 25);
            txtSearch.TextChanged += new EventHandler(TxtSearch_TextChanged);
            btnSearch.Image = Resources.Search_16;
            btnSearch.ImageTransparentColor = Color.Magenta;
            btnSearch.Name = "ToolStripBtSearch";
            btnSearch.Size = new Size(65, 22);
            btnSearch.Text = "جستجو";
            btnSearch.Visible = false;
            btnSearch.Click += new EventHandler(BtnSearch_Click);
            lblSearchSeparator.Name = "toolStripLabel4";
            lblSearchSeparator.Size = new Size(20, 22);
            lblSearchSeparator.Text = " - ";
            lblSearchSeparator.Visible = false;
            lblFromDate.Name = "toolStripLabel2";
            lblFromDate.Size = new Size(44, 22);
            lblFromDate.Text = "از تاریخ";
            dtpFrom.BackColor = SystemColors.Window;
            dtpFrom.CalendarRightToLeft = RightToLeft.Yes;
            dtpFrom.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            dtpFrom.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dtpFrom.ForeColor = SystemColors.WindowText;
            dtpFrom.Name = "ToolStripDTP1";
            dtpFrom.RightToLeft = RightToLeft.No;
            dtpFrom.Size = new Size(100, 22);
            dtpFrom.UsePersianFormat = true;
            lblToDate.Name = "toolStripLabel3";
            lblToDate.Size = new Size(44, 22);
            lblToDate.Text = "تا تاریخ";
            dtpTo.BackColor = SystemColors.Window;
            dtpTo.CalendarRightToLeft = RightToLeft.Yes;
            dtpTo.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            dtpTo.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dtpTo.ForeColor = SystemColors.WindowText;
            dtpTo.Name = "ToolStripDTP2";
            dtpTo.RightToLeft = RightToLeft.No;
            dtpTo.Size = new Size(100, 22);
            dtpTo.UsePersianFormat = true;
            lblPeriod.Name = "toolStripLabel4";
            lblPeriod.Size = new Size(61, 22);
            lblPeriod.Text = "انتخاب دوره";
            cmbPeriod.AutoSize = false;
            cmbPeriod.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPeriod.FlatStyle = FlatStyle.Flat;
            cmbPeriod.Font = new Font("Tahoma", 9f);
            cmbPeriod.Items.AddRange(
                new object[]
                { 
                    "هفت روز گذشته", 
                    "امروز", 
                    "این هفته", 
                    "این ماه", 
                    "امسال", 
                    "از تاریخ", 
                    "تا تاریخ", 
                    "همه"
                }
            );
            cmbPeriod.Name = "ToolStripCBChoose";
            cmbPeriod.Size = new Size(80, 22);
            cmbPeriod.SelectedIndexChanged += new EventHandler(CmbPeriod_SelectedIndexChanged);
            btnRefresh.Image = Resources.Refresh_16;
            btnRefresh.ImageTransparentColor = Color.Magenta;
            btnRefresh.Name = "ToolStripBtRefresh";
            btnRefresh.Size = new Size(91, 22);
            btnRefresh.Text = "بازسازی جدول";
            btnRefresh.ToolTipText = "بازسازی جدول";
            btnRefresh.Click += new EventHandler(BtnRefresh_Click);
            btnHideToolbar.Alignment = ToolStripItemAlignment.Right;
            btnHideToolbar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnHideToolbar.Image = Resources.up_1_16;
            btnHideToolbar.ImageScaling = ToolStripItemImageScaling.None;
            btnHideToolbar.ImageTransparentColor = Color.Magenta;
            btnHideToolbar.Name = "ToolStripBtHide";
            btnHideToolbar.Size = new Size(23, 22);
            btnHideToolbar.Click += new EventHandler(BtnHideToolbar_Click);
            btnAutoSize.Alignment = ToolStripItemAlignment.Right;
            btnAutoSize.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnAutoSize.Image = Resources.Resize_16;
            btnAutoSize.ImageScaling = ToolStripItemImageScaling.None;
            btnAutoSize.ImageTransparentColor = Color.Magenta;
            btnAutoSize.Name = "ToolStripBtAutoSize";
            btnAutoSize.Size = new Size(23, 22);
            btnAutoSize.Text = "AutoSizeColumns";
            btnAutoSize.Click += new EventHandler(BtnAutoSize_Click);
            mainToolStrip.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            mainToolStrip.ImageScalingSize = new Size(48, 48);
            mainToolStrip.Items.AddRange(
                new ToolStripItem[]
                { 
                    btnNew, 
                    btnEdit, 
                    btnDelete, 
                    btnCopy, 
                    btnPreview, 
                    btnThermalPreview, 
                    btnPrint, 
                    btnSms, 
                    btnGroupAdd, 
                    btnExcel, 
                    btnSettle, 
                    btnReport
                }
            );
            mainToolStrip.Location = new Point(0, 0);
            mainToolStrip.Name = "toolStrip1";
            mainToolStrip.Size = new Size(1206, 69);         
            mainToolStrip.TabIndex = 1;
            mainToolStrip.Text = "ToolBar";
            btnNew.Image = Resources.FolderAdd_48;
            btnNew.ImageScaling = ToolStripItemImageScaling.None;
            btnNew.ImageTransparentColor = Color.Magenta;
            btnNew.Name = "ToolStripBtnEdd";
            btnNew.Size = new Size(52, 66);
            btnNew.Text = "جدید (Alt+N)";
            btnNew.TextImageRelation = TextImageRelation.ImageAboveText;
            btnNew.ToolTipText = "جدید (Ctrl+N)";
            btnNew.Click += new EventHandler(BtnNew_Click);
            btnEdit.Enabled = false;
            btnEdit.Image = Resources.FolderEdit_48;
            btnEdit.ImageScaling = ToolStripItemImageScaling.None;
            btnEdit.ImageTransparentColor = Color.Magenta;
            btnEdit.Name = "ToolStripBtnEdit";
            btnEdit.Size = new Size(52, 66);
            btnEdit.Text = "ویرایش (Alt+E)";
            btnEdit.TextImageRelation = TextImageRelation.ImageAboveText;
            btnEdit.ToolTipText = "ویرایش (Ctrl+E)";
            btnEdit.Click += new EventHandler(BtnEdit_Click);
            btnDelete.Enabled = false;
            btnDelete.Image = Resources.FolderDelete_48;
            btnDelete.ImageScaling = ToolStripItemImageScaling.None;
            btnDelete.ImageTransparentColor = Color.Magenta;
            btnDelete.Name = "ToolStripBtnDel";
            btnDelete.Size = new Size(52, 66);
            btnDelete.Text = "حذف (Alt+D)";
            btnDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            btnDelete.ToolTipText = "حذف (Ctrl+D)";
            btnDelete.Click += new EventHandler(BtnDelete_Click);
            btnCopy.Enabled = false;
            btnCopy.Image = Resources.FolderCopy_48;
            btnCopy.ImageScaling = ToolStripItemImageScaling.None;
            btnCopy.ImageTransparentColor = Color.Magenta;
            btnCopy.Name = "ToolStripBtnCopy";
            btnCopy.Size = new Size(62, 66);
            btnCopy.Text = "رونوشت (Alt+C)";
            btnCopy.TextImageRelation = TextImageRelation.ImageAboveText;
            btnCopy.ToolTipText = "رونوشت (Ctrl+C)";
            btnCopy.Click += new EventHandler(BtnCopy_Click);
            btnPreview.Enabled = false;
            btnPreview.Image = Resources.FolderPrint_48;
            btnPreview.ImageScaling = ToolStripItemImageScaling.None;
            btnPreview.ImageTransparentColor = Color.Magenta;
            btnPreview.Name = "ToolStripBtnPrn";
            btnPreview.Size = new Size(52, 66);
            btnPreview.Text = "پیش نمایش (Alt+P)";
            btnPreview.TextImageRelation = TextImageRelation.ImageAboveText;
            btnPreview.ToolTipText = "پیش نمایش (Ctrl+P)";
            btnPreview.Click += new EventHandler(BtnPreview_Click);
            btnThermalPreview.Enabled = false;
            btnThermalPreview.Image = Resources.FolderFishPrint_48;
            btnThermalPreview.ImageScaling = ToolStripItemImageScaling.None;
            btnThermalPreview.ImageTransparentColor = Color.Magenta;
            btnThermalPreview.Name = "ToolStripBtnPrnSph";
            btnThermalPreview.Size = new Size(72, 66);
            btnThermalPreview.Text = "پیش نمایش حرارتی (Alt+Q)";
            btnThermalPreview.TextImageRelation = TextImageRelation.ImageAboveText;
            btnThermalPreview.ToolTipText = "پیش نمایش حرارتی (Ctrl+Q)";
            btnThermalPreview.Click += new EventHandler(BtnThermalPreview_Click);
            btnPrint.Enabled = false;
            btnPrint.Image = Resources.FolderPrintGreen_48;
            btnPrint.ImageScaling = ToolStripItemImageScaling.None;
            btnPrint.ImageTransparentColor = Color.Magenta;
            btnPrint.Name = "ToolStripBtPrnZ";
            btnPrint.Size = new Size(60, 66);
            btnPrint.Text = "چاپ (Alt+R)";
            btnPrint.TextImageRelation = TextImageRelation.ImageAboveText;
            btnPrint.ToolTipText = "چاپ سند حسابداری (Ctrl+R)";
            btnPrint.Click += new EventHandler(BtnPrint_Click);
            btnSms.Enabled = false;
            btnSms.Image = Resources.FolderSMS_48;
            btnSms.ImageScaling = ToolStripItemImageScaling.None;
            btnSms.ImageTransparentColor = Color.Magenta;
            btnSms.Name = "ToolStripBtSMS";
            btnSms.Size = new Size(75, 66);
            btnSms.Text = "SMS دسته جمعی (Alt+M)";
            btnSms.TextImageRelation = TextImageRelation.ImageAboveText;
            btnSms.ToolTipText = "SMS دسته جمعی (Ctrl+M)";
            btnSms.Click += new EventHandler(BtnSms_Click);
            btnGroupAdd.Image = Resources.FolderAdd_48;
            btnGroupAdd.ImageScaling = ToolStripItemImageScaling.None;
            btnGroupAdd.ImageTransparentColor = Color.Magenta;
            btnGroupAdd.Name = "ToolStripBtnGruAdd";
            btnGroupAdd.Size = new Size(69, 66);
            btnGroupAdd.Text = "جدید گروهی (Alt+G)";
            btnGroupAdd.TextImageRelation = TextImageRelation.ImageAboveText;
            btnGroupAdd.ToolTipText = "جدید گروهی (Ctrl+G)";
            btnGroupAdd.Click += new EventHandler(BtnGroupAdd_Click);
            btnExcel.Image = Resources.FolderExcel_48;
            btnExcel.ImageScaling = ToolStripItemImageScaling.None;
            btnExcel.ImageTransparentColor = Color.Magenta;
            btnExcel.Name = "ToolStripBtnExcel";
            btnExcel.Size = new Size(77, 66);
            btnExcel.Text = "اکسل (Alt+X)";
            btnExcel.TextImageRelation = TextImageRelation.ImageAboveText;
            btnExcel.ToolTipText = "اکسل (Ctrl+X)";
            btnExcel.Click += new EventHandler(BtnExcel_Click);
            btnSettle.Enabled = false;
            btnSettle.Image = Resources.FolderUp_48;
            btnSettle.ImageScaling = ToolStripItemImageScaling.None;
            btnSettle.ImageTransparentColor = Color.Magenta;
            btnSettle.Name = "ToolStripBtnResPay";
            btnSettle.Size = new Size(52, 66);
            btnSettle.Text = "تسویه (Alt+K)";
            btnSettle.TextImageRelation = TextImageRelation.ImageAboveText;
            btnSettle.ToolTipText = "تسویه (Ctrl+K)";
            btnSettle.Click += new EventHandler(BtnSettle_Click);
            btnReport.Enabled = false;
            btnReport.Image = Resources.FolderPrint_48;
            btnReport.ImageScaling = ToolStripItemImageScaling.None;
            btnReport.ImageTransparentColor = Color.Magenta;
            btnReport.Name = "ToolStripBtRep";
            btnReport.Size = new Size(52, 66);
            btnReport.Text = "چاپ (Alt+V)";
            btnReport.TextImageRelation = TextImageRelation.ImageAboveText;
            btnReport.ToolTipText = "گزارش چاپ (Ctrl+V)";
            btnReport.Visible = false;
            btnReport.Click += new EventHandler(BtnReport_Click);
            statusStrip.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            statusStrip.Items.AddRange(new ToolStripItem[]
            {
                lblRowCountCaption, 
                lblRowCount, 
                lblSeparator, 
                lblTotal, 
                lblFactorSeparator, 
                lblFactorInfo
            }
            );
            statusStrip.Location = new Point(0, 388);
            statusStrip.Name = "statusStrip1";
            statusStrip.Size = new Size(1206, 22);          
            statusStrip.TabIndex = 0;
            statusStrip.Text = "statusStrip1";
            lblRowCountCaption.Name = "toolStripStatusLabel1";
            lblRowCountCaption.Size = new Size(77, 17);
            lblRowCountCaption.Text = "تعداد rowها:";
            lblRowCount.Name = "toolStripStatusLabel2";
            lblRowCount.Size = new Size(0, 17);
            lblSeparator.Name = "toolStripStatusLabel3";
            lblSeparator.Size = new Size(12, 17);
            lblSeparator.Text = " - ";
            lblTotal.Name = "toolStripStatusLabel4";
            lblTotal.Size = new Size(52, 17);
            lblTotal.Text = "جمع مبالغ";
            lblFactorSeparator.Name = "toolStripStatusLabel5";
            lblFactorSeparator.Size = new Size(12, 17);
            lblFactorSeparator.Text = " - ";
            lblFactorSeparator.Visible = false;
            lblFactorInfo.Name = "toolStripStatusLabel6";
            lblFactorInfo.Size = new Size(24, 17);
            lblFactorInfo.Text = "151";
            lblFactorInfo.Visible = false;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1206, 410);
            Controls.Add(listView);
            Controls.Add(searchToolStrip);
            Controls.Add(mainToolStrip);
            Controls.Add(statusStrip);
            Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "FinancialListForm";
            Text = "لیست سند";
            Activated += new EventHandler(FinancialListForm_Activated);
            Load += new EventHandler(FinancialListForm_Load);
            KeyDown += new KeyEventHandler(FinancialListForm_KeyDown);
            searchToolStrip.ResumeLayout(false);
            searchToolStrip.PerformLayout();
            mainToolStrip.ResumeLayout(false);
            mainToolStrip.PerformLayout();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Predicate for Array.Find in BtnSms_Click. It matches the section whose ID equals the SMS
        /// section ID that DatabaseHelper maps from docType, and Array.Find returns the type's
        /// default value when no section matches.
        /// </summary>
        private bool IsCurrentSmsSection(SMSSection section)
        {
            return section.ID == (int)DatabaseHelper.GetSmsSectionId(docType);
        }
    }
}
