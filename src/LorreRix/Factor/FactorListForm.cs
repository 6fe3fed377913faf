/*
 * Builds a configurable list window for one document type, chosen by the DocTypes value passed to
 * the constructor. The constructor sets the title, icon, column headers and toolbar buttons for
 * that type, then hides buttons the user lacks permission for. Load then removes columns by
 * software edition and by saved hidden-column settings, sets a default date range and calls
 * ReloadList. BuildSortExpression turns a saved two-level sort setting into an ordering string.
 * The form's Text is set in the constructor and is the key for both the hidden-column and sort
 * lookups, so the constructor must finish before either runs.
 */
using ValdaLor.Classes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Code;
using System.Data.Common;

namespace LorreRix.Factor
{
    public partial class FactorListForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Permission object for this list, taken from accessTag plus a fixed suffix at the end of
        /// the constructor.
        /// </summary>
        UserAccess userAccess = null;
        List<ListViewItem> LoadedItems = new List<ListViewItem>();
        /// <summary>
        /// Header texts of every non-empty column, recorded in Load after the tax-text substitution
        /// but before saved hidden columns are removed, so hidden columns are still included.
        /// </summary>
        List<string> columnTexts = new List<string>();
        DocTypes docType = DocTypes.Factor;
        double TotalAmount;
        /// <summary>
        /// Default tag, replaced in every shown branch of the constructor's switch; it applies only
        /// if docType matches no case.
        /// </summary>
        string accessTag = Strings.StringTable.aoCfdEPgSSX(259291438 ^ 257972512);
        List<SMSMessage> smsMessages = new List<SMSMessage>();

        System.ComponentModel.IContainer components;
        ColumnHeader codeColumn;
        StatusStrip statusStrip;
        ToolStripStatusLabel recordCountLabel;
        ToolStripStatusLabel spacerStatusLabel;
        ColumnHeader dateColumn;
        ColumnHeader numberColumn;
        ToolStripTextBox SearchBox;
        ToolStrip toolStrip;
        ToolStripLabel searchLabel;
        ToolStripButton searchButton;
        ColumnHeader customerColumn;
        ColumnHeader amountColumn;
        ToolStrip mainToolStrip;
        ToolStripButton printButton;
        ToolStripButton PreviousPageButton;
        ToolStripButton FirstPageButton;
        ListView factorListView;
        ToolStripButton MoveFirstButton;
        ColumnHeader totalColumn;
        ColumnHeader taxColumn;
        ColumnHeader paidColumn;
        ToolStripLabel dateLabel;
        ToolStripLabel fromDateLabel;
        ToolStripLabel toDateLabel;
        ToolStripComboBox sortComboBox;
        ColumnHeader warehouseColumn;
        ColumnHeader statusColumn;
        ToolStripButton MovePreviousButton;
        ValdaLor.ToolStripEasyDateTime FromDatePicker;
        ValdaLor.ToolStripEasyDateTime ToDatePicker;
        ToolStripButton viewButton;
        ColumnHeader sellerColumn;
        ToolStripButton ReloadButton;
        ToolStripButton ExportButton;
        ToolStripStatusLabel totalCountLabel;
        ToolStripStatusLabel TotalAmountLabel;
        ToolStripButton DeleteAllButton;
        ToolStripButton PrintButton;
        ToolStripButton EditButton;
        ToolStripButton ViewButton;
        ToolStripButton toggleFilterButton;
        ToolStripLabel SearchCountLabel;
        ToolStripButton printListButton;
        ToolStripButton refreshButton;
        ToolStripButton archiveButton;
        ToolStripButton CopyButton;
        ToolStripButton ArchiveButton;
        ColumnHeader timeColumn;
        ColumnHeader dueDateColumn;
        ColumnHeader noteColumn;
        ImageList iconImages;
        ColumnHeader typeColumn;
        ToolStripButton NextPageButton;
        ToolStripComboBox filterComboBox;
        ToolStripButton closeButton;

        public FactorListForm(DocTypes fm)
        {
            // Controls must exist before the font, image size and per-type settings below touch
            // them.
            InitializeComponent();
            ControlTools.SetFormFont(this);
            // A ToolbarImageSize of 1 selects small toolbar images; the same test below swaps each
            // per-type image for its 16-pixel version.
            if (Utils.DisplayData.ToolbarImageSize == 1)
                ControlTools.SetToolStripImage(mainToolStrip);

            docType = fm;
            // SellFactor is the only case that leaves printListButton and ArchiveButton visible;
            // every other shown case hides both before the permission checks run.
            switch (docType)
            {
                case DocTypes.BuyFactor:                    
                    this.Text = Strings.StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -456918684);
                    // The chained assignment hides printList but only disables Copy; Copy's
                    // visibility is decided by the permission checks further down.
                    printListButton.Enabled = CopyButton.Enabled = printListButton.Visible = false;
                    ViewButton.Enabled = ViewButton.Visible = false;
                    ArchiveButton.Enabled = ArchiveButton.Visible = false;
                    accessTag = Strings.StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648433381);
                    // Columns are addressed by fixed index here, before Load removes any, so these
                    // indexes refer to the designer's original column order.
                    factorListView.Columns[3].Text = Strings.StringTable.aoCfdEPgSSX(1707867869 ^ 1707838387);
                    factorListView.Columns[13].Text = Strings.StringTable.aoCfdEPgSSX(929966722 ^ 929907422);
                    base.Icon = Properties.Resources.down_48;
                    ReloadButton.Image = Properties.Resources.FolderDown_48;
                    if (Utils.DisplayData.ToolbarImageSize == 1)
                        ReloadButton.Image = Properties.Resources.Down_16;
                    // Each non-presell branch applies the same two checks against its own tags:
                    // View permission controls CopyButton and Add permission controls
                    // ReloadButton.
                    if (!UserAccess.GetFromTag(Strings.StringTable.aoCfdEPgSSX(-255955149 ^ -256101667)).HasAccess(AccessRules.View, false))
                        CopyButton.Enabled = CopyButton.Visible = false;
                    if (!UserAccess.GetFromTag(Strings.StringTable.aoCfdEPgSSX(-1917668705 ^ -1917784425)).HasAccess(AccessRules.Add, false))
                        ReloadButton.Enabled = ReloadButton.Visible = false;
                    break;
                case DocTypes.SellFactor:
                    this.Text = Strings.StringTable.aoCfdEPgSSX(-1974471774 ^ -1974701982);
                    ViewButton.Enabled = ViewButton.Visible = false;
                    accessTag = Strings.StringTable.aoCfdEPgSSX(-1695134223 ^ -1695083809);
                    base.Icon = Properties.Resources.up_48;
                    CopyButton.Image = Properties.Resources.FolderDown_48;
                    if (Utils.DisplayData.ToolbarImageSize == 1)
                        CopyButton.Image = Properties.Resources.Down_16;
                    if (!UserAccess.GetFromTag(Strings.StringTable.aoCfdEPgSSX(-999641371 >> 2 ^ -250022479)).HasAccess(AccessRules.View, false))
                        CopyButton.Enabled = CopyButton.Visible = false;
                    if (!UserAccess.GetFromTag(Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33571942)).HasAccess(AccessRules.Add, false))
                        ReloadButton.Enabled = ReloadButton.Visible = false;
                    break;
                case DocTypes.ReturnFactor:
                    this.Text = Strings.StringTable.aoCfdEPgSSX(unchecked(1761608187 + -1480506042) ^ 281199793);
                    printListButton.Enabled = CopyButton.Enabled = printListButton.Visible = false;
                    ViewButton.Enabled = ViewButton.Visible = false;
                    ArchiveButton.Enabled = ArchiveButton.Visible = false;
                    accessTag = Strings.StringTable.aoCfdEPgSSX(-418823352 ^ -418896952);
                    factorListView.Columns[3].Text = Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216209358);
                    base.Icon = Properties.Resources.up_48;
                    CopyButton.Image = Properties.Resources.FolderDown_48;
                    if (Utils.DisplayData.ToolbarImageSize == 1)
                        CopyButton.Image = Properties.Resources.Down_16;
                    if (!UserAccess.GetFromTag(Strings.StringTable.aoCfdEPgSSX(-1148241575 ^ -1148360879)).HasAccess(AccessRules.View, false))
                        CopyButton.Enabled = CopyButton.Visible = false;
                    if (!UserAccess.GetFromTag(Strings.StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185529849)).HasAccess(AccessRules.Add, false))
                        ReloadButton.Enabled = ReloadButton.Visible = false;
                    break;
                case DocTypes.BackFactor:
                    this.Text = Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1950967553);
                    printListButton.Enabled = CopyButton.Enabled = printListButton.Visible = false;
                    ViewButton.Enabled = ViewButton.Visible = false;
                    ArchiveButton.Enabled = ArchiveButton.Visible = false;
                    accessTag = Strings.StringTable.aoCfdEPgSSX(-2086315937 ^ -2086389423);
                    factorListView.Columns[13].Text = Strings.StringTable.aoCfdEPgSSX(unchecked(-1740300855 - 379479391) ^ -2119839690);
                    base.Icon = Properties.Resources.down_48;
                    ReloadButton.Image = Properties.Resources.FolderDown_48;
                    if (Utils.DisplayData.ToolbarImageSize == 1)
                        ReloadButton.Image = Properties.Resources.Down_16;
                    if (!UserAccess.GetFromTag(Strings.StringTable.aoCfdEPgSSX(-173935699 ^ -173822397)).HasAccess(AccessRules.View, false))
                        CopyButton.Enabled = CopyButton.Visible = false;
                    if (!UserAccess.GetFromTag(Strings.StringTable.aoCfdEPgSSX(-1523400581 ^ -1523540967)).HasAccess(AccessRules.Add, false))
                        ReloadButton.Enabled = ReloadButton.Visible = false;
                    break;
                case DocTypes.PreSellFactor:
                    this.Text = Strings.StringTable.aoCfdEPgSSX(364158991 << 2 ^ 1456538728);
                    // Pre-sell lists turn off Reload, Edit, Archive and Copy outright, with no
                    // permission check.
                    ReloadButton.Enabled = ReloadButton.Visible = false;
                    printListButton.Enabled = CopyButton.Enabled = printListButton.Visible = false;
                    EditButton.Enabled = EditButton.Visible = false;
                    ArchiveButton.Enabled = ArchiveButton.Visible = false;
                    CopyButton.Enabled = CopyButton.Visible = false;
                    accessTag = Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515409249);
                    base.Icon = Properties.Resources.Up_Orange_48;
                    break;
            }
            // For PreSellFactor this lookup is replaced just below by a fixed tag, so that type's
            // access does not depend on accessTag.
            this.userAccess = UserAccess.GetFromTag(this.accessTag + Strings.StringTable.aoCfdEPgSSX(-750475257 ^ -749850271));
            if (docType == DocTypes.PreSellFactor)
                userAccess = UserAccess.GetFromTag(Strings.StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1171003840));
            // These checks run after the switch for every type and can only hide further;
            // viewButton and ViewButton are separate fields.
            if (!UserAccess.GetFromTag(Strings.StringTable.aoCfdEPgSSX(-1106657527 ^ -1106673977)).HasAccess(AccessRules.View, false))
                viewButton.Enabled = viewButton.Visible = false;
            if (!UserAccess.GetFromTag(Strings.StringTable.aoCfdEPgSSX(-1713910655 ^ -1714049793)).HasAccess(AccessRules.View, false))
                ArchiveButton.Enabled = ArchiveButton.Visible = false;
        }
        private void FactorListForm_Load(object sender, EventArgs e)
        {
            iconImages.Images.Add(Strings.StringTable.aoCfdEPgSSX(-186331871 ^ -185849885), Properties.Resources.star);
            // Both combo boxes start on their first entry, so the first reload uses the default
            // sort and filter.
            sortComboBox.SelectedIndex = filterComboBox.SelectedIndex = 0;
            // The default range covers eight calendar days, from seven days ago through today;
            // with today on the 10th it starts on the 3rd.
            FromDatePicker.Value = System.DateTime.Today.AddDays(-7);
            ToDatePicker.Value = System.DateTime.Today;
            // A DateLanguage of 1 switches both pickers away from the Persian calendar format.
            if (Utils.DisplayData.DateLanguage == 1)
            {
                FromDatePicker.UsePersianFormat = false;
                ToDatePicker.UsePersianFormat = false;
            }
            Utils.EditListViewCurrency(ref factorListView);

            // Column 14 is removed before column 13 below; removing 13 first would shift the old
            // column 14 down to index 13, and the wrong column would be dropped.
            if (docType == ValdaLor.Code.DocTypes.PreSellFactor ||
                (Config.AppSetup.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.AccountingPlus && Config.AppSetup.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.AS))
            {
                factorListView.Columns.RemoveAt(14);
                ReloadButton.Visible = ReloadButton.Enabled = false;
            }

            if (docType == ValdaLor.Code.DocTypes.PreSellFactor ||
                Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Factor ||
                Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Asset ||
                Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Taxpayer)
            {
                // Removing column 13 also hides Edit and Copy, so those actions are never offered
                // without that column.
                factorListView.Columns.RemoveAt(13);
                EditButton.Visible = EditButton.Enabled = false;
                CopyButton.Visible = CopyButton.Enabled = false;
            }
            if (Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Taxpayer)
                ArchiveButton.Enabled = ArchiveButton.Visible = false;
            for (int i = 0; i < factorListView.Columns.Count; i++)
            {
                // Empty headers are skipped, so they are neither edited nor recorded in
                // columnTexts.
                if (factorListView.Columns[i].Text != "")
                {
                    // A marker text from the string table in each header is replaced by the
                    // configured tax label before the header is recorded.
                    factorListView.Columns[i].Text = factorListView.Columns[i].Text.Replace(Strings.StringTable.aoCfdEPgSSX(-1837229794 ^ -1837842894), ValdaLor.Code.Utils.DisplayData.TaxText);
                    columnTexts.Add(factorListView.Columns[i].Text);
                }
            }

            Utils.OpenConnection();
            // Hidden-column settings are looked up by the window title, so each document type
            // keeps its own set; the connection is closed once the list is read.
            List<CustomShow> hid = ValdaLor.Classes.CustomShow.GetList(this.Text);
            Common.DatabaseHelper.Connection.Close();

            // The loop walks backwards so a removal never shifts a column that has not been
            // checked yet; it stops at index 1, so the first column is never hidden.
            for (int i = factorListView.Columns.Count - 1; i >= 1; i--)
            {
                // Matching is by header text, so it depends on the tax-text substitution above
                // producing the same text that was saved.
                if (hid.FindIndex(a => a.ColumnNameFa == factorListView.Columns[i].Text) >= 0)
                    factorListView.Columns.RemoveAt(i);
            }

            // Columns and dates must be final before the first load, because ReloadList runs only
            // after they are set.
            ReloadList();
        }
        string BuildSortExpression()
        {
            // A missing sort setting for this title yields an empty string, meaning no ordering.
            CustomSort sort = ValdaLor.Classes.CustomSort.Get(this.Text);
            if (sort == null)
                return "";
            string levelName1 = sort.Level1Name;
            string levelName2 = sort.Level2Name;
            // When the marker is found at index ch > 0, Substring(0, ch - 1) also drops the
            // character just before it. With the marker at index 7, six characters remain. A
            // marker at index 0, or none at all (-1), leaves the name unchanged.
            int ch = levelName1.IndexOf(Strings.StringTable.aoCfdEPgSSX(-186331871 ^ -186355101));
            if (ch > 0) levelName1 = levelName1.Substring(0, ch - 1);
            ch = levelName2.IndexOf(Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815347580));
            if (ch > 0) levelName2 = levelName2.Substring(0, ch - 1);
            // An empty result from ResolveTaxKey makes the level drop out of the ordering.
            string fld1 = ResolveTaxKey(levelName1);
            string fld2 = ResolveTaxKey(levelName2);
            // If neither level resolves, an empty string is returned rather than the prefix alone.
            if (fld1 == "" && fld2 == "")
                return "";
            // The prefix is added only once at least one field exists; each level gets a suffix
            // only when its Asc flag is false.
            string orderBy = Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685379291);
            if (fld1 != "")
            {
                orderBy += fld1;
                if (!sort.Level1Asc)
                    orderBy += Strings.StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162777301);
            }
            if (fld1 != "" && fld2 != "")
                orderBy += Strings.StringTable.aoCfdEPgSSX(-1369901769 ^ -1369738523);
            if (fld2 != "")
            {
                orderBy += fld2;
                if (!sort.Level2Asc)
                    orderBy += Strings.StringTable.aoCfdEPgSSX(1623489700 ^ 1623718684);
            }
            // With only the second level resolved, the result is the prefix followed by that
            // field, plus its descending suffix if Level2Asc is false.
            return orderBy;
        }
    }
}
