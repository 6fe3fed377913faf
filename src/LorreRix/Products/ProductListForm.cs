/*
 * Shows the product catalogue as a group tree beside a detail list, and lets the user add, edit,
 * copy, delete, deactivate, price, import and report on products. The tree holds groups and their
 * items. Selecting a node stores its ids in the _node fields, and FillAll then builds a query from
 * those ids, the active and balance filters and the saved sort. Every loaded row goes into
 * _allList as well as the visible list, so a local text search can refill the visible list without
 * going back to the database. Columns, buttons and queries differ by AppSetup.SelectedSoftware.
 * Column titles are the keys that map each cell to its database field.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Config;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using Formatters;
using Strings;

namespace LorreRix.Products
{
    /// <summary>
    /// MDI list form for products. Which columns and buttons exist is settled once in the
    /// constructor by the software variant and the user's access, and is narrowed again by the
    /// saved column choices.
    /// </summary>
    public class ProductListForm : ValdaLor.Forms.LocalForm
    {
        #region "___Fields"

        /// <summary>
        /// Every row from the last full or node load, in load order. The visible list is this list
        /// or a filtered subset of it, and StartLocalSearch rebuilds the visible list from here.
        /// </summary>
        private readonly List<ListViewItem> _allList = new List<ListViewItem>();
        /// <summary>
        /// Column titles left after the variant trimming in the constructor, taken before any
        /// user-hidden columns are removed. It is passed to the settings dialog as the full set the
        /// user can choose from.
        /// </summary>
        private readonly List<string> _settings = new List<string>();
        /// <summary>
        /// Access rules for this form, looked up by the form's Name. Add, edit, delete and the tool
        /// actions check it before they do anything.
        /// </summary>
        private UserAccess _moduleAccess;
        /// <summary>
        /// Tag of the selected group node, or 0 when the root is selected. The query builders use 0
        /// to mean "no group filter".
        /// </summary>
        private int _nodeGroupId;
        /// <summary>
        /// Tag of the selected item node under a group, or 0 when a group or the root is selected.
        /// A non-zero value takes priority over the group id in the category clause.
        /// </summary>
        private int _nodeId;
        /// <summary>
        /// Text of the selected item node. It is passed to ProductAddForm so a new product can
        /// start in that item.
        /// </summary>
        private string _nodeText = "";
        /// <summary>
        /// Text of the selected group node. It is handed to ProductAddForm along with the node
        /// fields.
        /// </summary>
        private string _selectedGroupDescription = "";

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer;
        private TreeView treeGroups;
        /// <summary>
        /// Detail list of products. Each item's Tag holds the product id as an int, and a Silver
        /// background marks an inactive product.
        /// </summary>
        private ListView eAll;
        /// <summary>
        /// The designer creates seventeen headers. The constructor removes some for the Inventory
        /// and Order variants, and CreateListViewColumns replaces them all when settings change.
        /// </summary>
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader17;
        private ToolStrip toolStripMain;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDelete;
        private ToolStripButton btnActive;
        private ToolStripButton btnCopy;
        private ToolStripButton btnPrice;
        private ToolStripButton btnSerial;
        private ToolStripButton btnBarcode;
        private ToolStripButton btnExcel;
        private ToolStripButton btnPrint;
        private ToolStripButton btnShowPrice;
        private ToolStripButton btnProfitReport;
        private ToolStripButton btnFullReport;
        private StatusStrip statusStripList;
        private ToolStripStatusLabel lblCountCaption;
        private ToolStripStatusLabel lblCount;
        private ToolStrip toolStripSearch;
        private ToolStripButton btnTogglePanel;
        private ToolStripLabel lblSearch;
        private ToolStripTextBox txtSearch;
        private ToolStripButton btnSearch;
        private ToolStripLabel lblSearchHint;
        private ToolStripLabel lblBalanceFilter;
        /// <summary>
        /// Balance filter. Index 0 means no filter, and indexes 1 to 5 are the cases tested in
        /// IsFilteredOut.
        /// </summary>
        private ToolStripComboBox cmbBalanceFilter;
        private ToolStripLabel lblActiveFilter;
        /// <summary>
        /// Active filter. Index 0 adds no clause, and indexes 1 and 2 each add their own clause in
        /// GetAllQuery.
        /// </summary>
        private ToolStripComboBox cmbActiveFilter;
        private ToolStripButton btnRefreshList;
        private ToolStripButton btnToggleToolbar;
        private ToolStripButton btnAutoSize;
        private ToolStripButton btnSettings;
        private ToolStripButton btnHelp;
        private StatusStrip statusStripTree;
        private ToolStripButton btnCollapse;
        private ToolStripButton btnExpand;
        private ToolStrip toolStripTree;
        private ToolStripTextBox txtTreeSearch;
        private ToolStripButton btnTreeSearch;
        private ToolStripButton btnTreeRefresh;

        #endregion

        #region "___Constructor"

        /// <summary>
        /// Builds the controls, then trims columns and buttons to fit the selected software and the
        /// user's view rights. It records the remaining column titles for the settings dialog.
        /// </summary>
        public ProductListForm()
        {
            // Must run first, because every later step reads or changes the controls it creates.
            InitializeComponent();

            // Access is looked up by the form Name, which InitializeComponent has just set.
            _moduleAccess = UserAccess.GetFromTag(Name);

            ControlTools.SetFormFont(this);

            // Only a setting of 1 swaps the main toolbar images. Any other value keeps the
            // 48-pixel designer images.
            if (Utils.DisplayData.ToolbarImageSize == 1)
                ControlTools.SetToolStripImage(toolStripMain);

            // The helper receives the list by reference, so whatever it changes applies to the
            // list this form keeps.
            Utils.EditListViewCurrency(ref eAll);

            // Removal indexes refer to positions after each earlier removal, not to the original
            // seventeen. For Inventory, four removals at index 10 drop original headers 11 to 14,
            // and the next two at index 11 then drop original headers 16 and 17. That leaves
            // eleven columns, the same count CreateListViewColumns builds for Inventory.
            if (AppSetup.SelectedSoftware == Constants.Softwares.Inventory)
            {
                eAll.Columns.RemoveAt(10);
                eAll.Columns.RemoveAt(10);
                eAll.Columns.RemoveAt(10);
                eAll.Columns.RemoveAt(10);
                eAll.Columns.RemoveAt(11);
                eAll.Columns.RemoveAt(11);

                // Inventory has no price columns, so price editing, price display and the profit
                // report are hidden and disabled together.
                btnPrice.Visible = btnPrice.Enabled = false;
                btnShowPrice.Visible = btnShowPrice.Enabled = false;
                btnProfitReport.Visible = btnProfitReport.Enabled = false;
            }
            else if (AppSetup.SelectedSoftware == Constants.Softwares.Order)
            {
                // Order retitles column 5 before removing anything, while the index still points
                // at the original sixth header.
                eAll.Columns[5].Text = StringTable.Get(-1713910655 ^ -1714171073);
                // Traced through, removals at 6, 9, 10, 12 and 12 drop original headers 7, 11, 13,
                // 16 and 17. That leaves twelve columns, matching the Order layout in
                // CreateListViewColumns.
                eAll.Columns.RemoveAt(6);
                eAll.Columns.RemoveAt(9);
                eAll.Columns.RemoveAt(10);
                eAll.Columns.RemoveAt(12);
                eAll.Columns.RemoveAt(12);

                // Order hides most tools and the balance filter. FillAll also skips the balance
                // check for Order rows.
                btnSerial.Visible = btnSerial.Enabled = false;
                btnBarcode.Visible = btnBarcode.Enabled = false;
                btnPrint.Visible = btnPrint.Enabled = false;
                btnHelp.Visible = btnHelp.Enabled = false;
                btnShowPrice.Visible = btnShowPrice.Enabled = false;
                btnProfitReport.Visible = btnProfitReport.Enabled = false;
                btnFullReport.Visible = btnFullReport.Enabled = false;
                lblBalanceFilter.Visible = cmbBalanceFilter.Visible = false;
            }
            else if (AppSetup.SelectedSoftware == Constants.Softwares.Factor)
            {
                btnSerial.Visible = btnSerial.Enabled = false;
                btnBarcode.Visible = btnBarcode.Enabled = false;
                btnPrint.Visible = btnPrint.Enabled = false;
            }
            else if (AppSetup.SelectedSoftware == Constants.Softwares.Taxpayer)
            {
                btnSerial.Visible = btnSerial.Enabled = false;
                btnBarcode.Visible = btnBarcode.Enabled = false;
                btnPrint.Visible = btnPrint.Enabled = false;
                btnProfitReport.Visible = btnProfitReport.Enabled = false;
            }

            // Taken after the variant trimming but before Load hides the user's chosen columns, so
            // the settings dialog still lists columns the user has hidden.
            for (var i = 0; i < eAll.Columns.Count; i++)
                _settings.Add(eAll.Columns[i].Text);

            // Two separate view permissions both gate the show-price button. Failing either one
            // hides it, and the Ctrl+J shortcut checks the same two tags.
            if (
                !UserAccess.GetFromTag(StringTable.Get(-45228902 ^ -45105728)).HasAccess(
                    AccessRules.View, false))
                btnShowPrice.Enabled = btnShowPrice.Visible = false;
            if (
                !UserAccess.GetFromTag(StringTable.Get(991556403 ^ -2117968393 ^ -1160130628)).HasAccess(
                    AccessRules.View, false))
                btnShowPrice.Enabled = btnShowPrice.Visible = false;
            // The profit report button needs its own view permission. The Ctrl+V shortcut repeats
            // this check.
            if (
                !UserAccess.GetFromTag(StringTable.Get(-525825885 ^ -525670179)).HasAccess(
                    AccessRules.View, false))
                btnProfitReport.Enabled = btnProfitReport.Visible = false;
            // The full report button needs its own view permission, checked again by the Ctrl+R
            // shortcut.
            if (
                !UserAccess.GetFromTag(StringTable.Get(unchecked(938169577 - 1329908945) ^ -390816664)).HasAccess(
                    AccessRules.View, false))
                btnFullReport.Enabled = btnFullReport.Visible = false;
        }

        #endregion

        #region "___Controls' Funcs"

        /// <summary>
        /// Sets both filters to "no filter", hides the columns the user chose to hide, and loads
        /// the tree.
        /// </summary>
        private void ProductListForm_Load(object sender, EventArgs e)
        {
            // Both combos must have a selection before any load, because FillAll and GetAllQuery
            // read SelectedIndex.
            cmbBalanceFilter.SelectedIndex = 0;
            cmbActiveFilter.SelectedIndex = 0;

            // The connection is opened just to read the column settings and is closed again
            // straight away. Each later load opens its own.
            Utils.OpenConnection();
            var settings = CustomShow.GetList(Text);
            DatabaseHelper.Connection.Close();
            // Walks backwards so that RemoveAt does not shift columns that are still to be
            // checked. A column is removed when its title equals a ColumnNameFa in the saved list
            // for this form's Text.
            for (var i = eAll.Columns.Count - 1; i >= 0; i--)
            {
                if (settings.FindIndex(cs => cs.ColumnNameFa == eAll.Columns[i].Text) >= 0)
                    eAll.Columns.RemoveAt(i);
            }
            // Loading the tree resets the selection to the root. When that changes the selected
            // node, AfterSelect runs and FillAll loads the whole list.
            FillTree(false);
        }

        /// <summary>
        /// Builds the ORDER BY text from the up to two sort levels saved for this form's Text. An
        /// empty string means no ordering is added to the query.
        /// </summary>
        private string GetOrderBy()
        {
            var cs = CustomSort.Get(Text);
            var level1 = cs.Level1Name;
            var level2 = cs.Level2Name;
            // A level name that contains the marker is cut before it. The Substring also drops the
            // character just before the marker, so with the marker at index 8 only characters 0 to
            // 6 are kept. A marker at index 0 or one that is not found leaves the name whole.
            var index = level1.IndexOf(StringTable.Get(-653010601 ^ -653040107));
            if (index > 0)
                level1 = level1.Substring(0, index - 1);
            index = level2.IndexOf(StringTable.Get(900815776 ^ 1655684855 ^ 1461606933));
            if (index > 0)
                level2 = level2.Substring(0, index - 1);

            // GetSortFieldName returns "" for a name it does not know, so an unknown level simply
            // drops out of the ordering.
            var sort1 = GetSortFieldName(level1);
            var sort2 = GetSortFieldName(level2);
            // When neither level maps to a field, no clause is produced at all, not even the
            // leading keyword.
            if (sort1 == "" && sort2 == "")
                return "";
            // Pieces are joined as prefix, first field with its descending suffix, a separator
            // only when both levels exist, then the second field with its own suffix. With only
            // level 2 set, the result is prefix, field2 and, if needed, the descending suffix.
            var orderBy = StringTable.Get(~-1684291707 ^ 1684522970);
            if (sort1 != "")
            {
                orderBy += sort1;
                if (!cs.Level1Asc)
                    orderBy += StringTable.Get(unchecked(127475729 + 2094531037) ^ -2072861098);
            }
            if (sort1 != "" && sort2 != "")
                orderBy += StringTable.Get(-2060808429 ^ -2060908351);
            if (sort2 != "")
            {
                orderBy += sort2;
                if (!cs.Level2Asc)
                    orderBy += StringTable.Get(unchecked(760156804 + 2102929780) ^ -1432044480);
            }
            return orderBy;
        }

        /// <summary>
        /// Rebuilds the group and item nodes under the designer's root node, then selects the root
        /// and clears the node state. With search set to true, an item is kept only when its text
        /// contains the trimmed tree search text, and every group is kept even if none of its items
        /// match.
        /// </summary>
        private void FillTree(bool search)
        {
            // A normal reload clears the tree search box, so the next search starts from an empty
            // text.
            if (!search)
                txtTreeSearch.Text = "";
            // Only the children are cleared. The root node from InitializeComponent stays and is
            // reused.
            treeGroups.Nodes[0].Nodes.Clear();
            Utils.OpenConnection();
            // Order reads groups from a different query. Column 0 must be an int id and column 1
            // the display text, because both are read by position below.
            var cmd1 = StringTable.Get(154543328 ^ 1201443555 ^ 1319166365);
            if (AppSetup.SelectedSoftware == Constants.Softwares.Order)
                cmd1 = StringTable.Get(unchecked(-(632280625)) ^ -633216207);

            var cmd = new OleDbCommand(cmd1, DatabaseHelper.Connection);
            var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                var nodeG = new TreeNode(reader[1].ToString()) {Tag = (int) reader[0]};
                treeGroups.Nodes[0].Nodes.Add(nodeG);
                // Each group's items are queried by appending the group's Tag to the command text.
                // The inner reader runs while the outer reader is still open on the same
                // connection.
                var cmd2 = StringTable.Get(-418823352 ^ -419226792) + nodeG.Tag;
                if (AppSetup.SelectedSoftware == Constants.Softwares.Order)
                    cmd2 = StringTable.Get(394593515 << 1 ^ 790102870) + nodeG.Tag;
                var cmd3 = new OleDbCommand(cmd2, DatabaseHelper.Connection);
                var reader2 = cmd3.ExecuteReader();
                while (reader2.Read())
                {
                    var fName = reader2[1].ToString();
                    if (search)
                    {
                        // The match is case-sensitive, because it uses string.Contains on the raw
                        // text.
                        if (fName.Contains(txtTreeSearch.Text.Trim()))
                        {
                            var nodeF = new TreeNode(fName) {Tag = (int) reader2[0]};
                            nodeG.Nodes.Add(nodeF);
                        }
                    }
                    else
                    {
                        var nodeF = new TreeNode(fName) {Tag = (int) reader2[0]};
                        nodeG.Nodes.Add(nodeF);
                    }
                }
                // Each inner reader is closed before the outer reader advances to the next group.
                reader2.Close();
            }
            reader.Close();
            DatabaseHelper.Connection.Close();
            // The root is expanded so the groups show, while the groups themselves stay collapsed
            // until the user expands them.
            treeGroups.Nodes[0].Expand();
            treeGroups.SelectedNode = treeGroups.Nodes[0];
            // The node fields are zeroed even when selecting the root raised no AfterSelect, so a
            // later query always sees "whole catalogue".
            _nodeId = 0;
            _nodeText = "";
            _nodeGroupId = 0;
            _selectedGroupDescription = "";
        }

        /// <summary>
        /// Reloads the whole list for the current node, filters and sort. It fills _allList and the
        /// visible list in step, updates the count and search controls, and reapplies any search
        /// text still in the box.
        /// </summary>
        private void FillAll()
        {
            // The list is hidden while it is filled, so it is not redrawn for every added row.
            eAll.Visible = false;
            eAll.Items.Clear();
            _allList.Clear();
            Utils.OpenConnection();
            var reader = new OleDbCommand(GetAllQuery(), DatabaseHelper.Connection).
                ExecuteReader();
            while (reader.Read())
            {
                if (AppSetup.SelectedSoftware != Constants.Softwares.Order)
                {
                    // Every variant except Order reads a numeric balance column from each row.
                    // With a balance filter chosen, IsFilteredOut can skip the row before any
                    // cells are built.
                    var price = double.Parse(reader[StringTable.Get(unchecked(-126813308 - -1854852023) ^ 1727925339)].ToString());
                    if (cmbBalanceFilter.SelectedIndex > 0 && IsFilteredOut(price))
                        continue;
                }
                var strItem = new string[eAll.Columns.Count];
                var count = 0;
                for (var j = 0; j < eAll.Columns.Count; j++)
                {
                    var columnText = eAll.Columns[j].Text;
                    // A title that contains the marker is cut at its first '(' and trimmed, so
                    // that a title such as "Name (xyz)" becomes "Name", the key GetFieldName
                    // knows.
                    if (columnText.Contains(StringTable.Get(unchecked(-120133218 - -2085888751) ^ 1965798351)))
                    {
                        var index = columnText.IndexOf('(');
                        columnText = columnText.Substring(0, index).Trim();
                    }
                    // The field name is looked up from the trimmed title, but the checks below
                    // also use that title. One of them tests the untrimmed header text instead.
                    var fieldDbName = GetFieldName(columnText);
                    // This column is read from a fixed field instead of the mapped one.
                    if (columnText == StringTable.Get(unchecked(1426230147 + -1484821630) ^ -58601625))
                        strItem[count++] = reader[StringTable.Get(1091804875 ^ 1091813897)].ToString();
                    else if (columnText == StringTable.Get(352596642 ^ 352801884))
                        strItem[count++] = reader[fieldDbName].ToString().Replace(Environment.NewLine, StringTable.Get(-455690993 ^ -455697069));
                    else if (columnText == StringTable.Get(735312517 ^ 735569211) ||
                        columnText == StringTable.Get(735312517 ^ 735568313) ||
                        columnText == StringTable.Get(unchecked(-64326699 - -1380052949) ^ 1315279144) ||
                        columnText == StringTable.Get(unchecked(2060864798 + -2002766996) ^ 58058534))
                        strItem[count++] = Utils.ToNumberStringList(double.Parse(reader[fieldDbName].ToString()), false);
                    else if (eAll.Columns[j].Text.Contains(StringTable.Get(-158507743 ^ -158473629)))
                        strItem[count++] = Utils.ToNumberStringList(double.Parse(reader[fieldDbName].ToString()), true);
                    else
                        strItem[count++] = reader[fieldDbName].ToString();
                }
                // The product id is kept in Tag. Edit, delete, copy, activation and the reports
                // all read it from the selected item.
                var item = new ListViewItem(strItem) {Tag = int.Parse(reader[StringTable.Get(-1951064867 ^ -1951055841)].ToString())};
                // The row's flag field is parsed with bool.Parse. A false value paints the row
                // Silver, the same colour btnActive_Click toggles.
                if (!bool.Parse(reader[StringTable.Get(378383533 ^ 377533589)].ToString()))
                    item.BackColor = Color.Silver;
                _allList.Add(item);
                eAll.Items.Add(item);
            }
            reader.Close();
            DatabaseHelper.Connection.Close();
            lblCount.Text = eAll.Items.Count.ToString();
            // The list was just cleared and refilled, so nothing is selected, and every
            // selection-based button is disabled to match.
            btnEdit.Enabled = btnDelete.Enabled = btnFullReport.Enabled = btnProfitReport.Enabled = btnShowPrice.Enabled = btnCopy.Enabled = btnActive.Enabled = false;
            eAll.Visible = true;
            // With SearchCount above 0 and more rows than that, typing no longer filters on each
            // keystroke. The search button and hint appear instead. For example, a SearchCount of
            // 500 with 800 loaded rows needs the button.
            if (Utils.DisplayData.SearchCount > 0 && _allList.Count > Utils.DisplayData.SearchCount)
                lblSearchHint.Visible = btnSearch.Visible = true;
            else
                lblSearchHint.Visible = btnSearch.Visible = false;
            // Search text left in the box is applied to the new rows, so a reload keeps the
            // current filter.
            if (!string.IsNullOrEmpty(txtSearch.Text))
                StartLocalSearch();
            // An AutoSizeList setting of 2 keeps the current column widths. Every other value
            // resizes the columns to their contents.
            if (Utils.DisplayData.AutoSizeList != 2)
                ControlTools.ListAutoSizeColumns(eAll);
        }

        /// <summary>
        /// Builds the full-list SQL as a variant-specific base, then the category clause, the
        /// active clause and GetOrderBy. The category clause comes from the node state: no group, a
        /// group id, or an item id, in that order of checks.
        /// </summary>
        private string GetAllQuery()
        {
            var activeFilter = "";
            if (cmbActiveFilter.SelectedIndex == 1)
                activeFilter = StringTable.Get(-222813465 ^ -223003859);
            else if (cmbActiveFilter.SelectedIndex == 2)
                activeFilter = StringTable.Get(unchecked(-120133218 - -2085888751) ^ 1965430129);
            var cat = "";
            // Order builds its category clause from its own strings, because its grouping data
            // differs.
            if (AppSetup.SelectedSoftware == Constants.Softwares.Order)
            {
                if (_nodeGroupId == 0)
                    cat = StringTable.Get(176155370 >> 6 ^ 3926845);
                else if (_nodeId == 0) cat = StringTable.Get(1629788559 ^ 1630965099) + _nodeGroupId;
                else cat = StringTable.Get(~-977369140 ^ 978545987) + _nodeId;
            }
            else
            {
                // The item id wins over the group id. A group id with a zero item id filters by
                // group, and a zero group id uses the clause for no group.
                if (_nodeGroupId == 0) cat = StringTable.Get(402901998 ^ 403824208);
                else if (_nodeId == 0) cat = StringTable.Get(-1828590831 >> 2 ^ -455971630) + _nodeGroupId;
                else cat = StringTable.Get(428958990 ^ 429832912) + _nodeId;
            }
            // This default base applies to any variant not matched below.
            var q1 = StringTable.Get(unchecked(-1907073921 + -2048508688) ^ 338202585) + cat + activeFilter + GetOrderBy();
            if (AppSetup.SelectedSoftware == Constants.Softwares.Inventory)
                q1 = StringTable.Get(-2133133741 ^ -2134322635) + cat + activeFilter + GetOrderBy();
            else if (AppSetup.SelectedSoftware == Constants.Softwares.AccountingPlus || AppSetup.SelectedSoftware == Constants.Softwares.AS)
                q1 = StringTable.Get(-186331871 ^ -185140559) + cat + activeFilter + GetOrderBy();
            else if (AppSetup.SelectedSoftware == Constants.Softwares.Order)
                q1 = StringTable.Get(-455690993 ^ -456853085) +
                     cat.Replace(
                        StringTable.Get(-281025494 ^ -282217404),
                        StringTable.Get(-1106657527 ^ -1105465481)) + activeFilter + GetOrderBy();
            return q1;
        }

        /// <summary>
        /// Loads the rows for one product. With a non-zero id it replaces the selected row in both
        /// lists, as after an edit. With 0 it first fetches an id from a scalar query and appends
        /// the matching rows to the end, as after an add or copy.
        /// </summary>
        private void FillByNode(int id)
        {
            var filter = true;
            Utils.OpenConnection();
            OleDbCommand cmd;
            // Id 0 means "the row just added". The scalar query supplies its id, and append mode
            // is used.
            if (id == 0)
            {
                filter = false;
                cmd = new OleDbCommand(StringTable.Get(unchecked(127475729 + 2094531037) ^ -2072706698),
                    DatabaseHelper.Connection);
                try
                {
                    // A failed scalar query is swallowed, which leaves id at 0, and the product
                    // query below runs with that 0.
                    id = (int) cmd.ExecuteScalar();
                }
                catch
                {
                }
            }

            // The query also carries the current category clause, so a product that no longer fits
            // the selected node returns no rows and the list is left as it was.
            cmd = new OleDbCommand(GetProductQuery(id), DatabaseHelper.Connection);
            var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                var cellsText = new string[eAll.Columns.Count];
                var count = 0;
                for (var j = 0; j < eAll.Columns.Count; j++)
                {
                    var columnText = eAll.Columns[j].Text;
                    // Cells are built exactly as in FillAll, including the title trimming at '('
                    // and the same per-column formatting, so a reloaded row looks like a freshly
                    // loaded one.
                    if (columnText.Contains(StringTable.Get(11050499 ^ 11018561)))
                    {
                        var index = columnText.IndexOf('(');
                        columnText = columnText.Substring(0, index).Trim();
                    }
                    var fieldDbName = GetFieldName(columnText);
                    if (columnText == StringTable.Get(unchecked(-1907073921 + -2048508688) ^ 339386637))
                        cellsText[count++] = reader[StringTable.Get(394593515 << 1 ^ 789206292)].ToString();
                    else if (columnText == StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2051227335))
                        cellsText[count++] = reader[fieldDbName].ToString().Replace(Environment.NewLine, StringTable.Get(unchecked(-1740300855 - 379479391) ^ -2119790538));
                    else if (columnText == StringTable.Get(unchecked(-(632280625)) ^ -632015247) ||
                        columnText == StringTable.Get(-418823352 ^ -418555788) ||
                        columnText == StringTable.Get(1570277292 ^ 1569813806) ||
                        columnText == StringTable.Get(1558912090 ^ 1558739958))
                        cellsText[count++] = Utils.ToNumberStringList(double.Parse(reader[fieldDbName].ToString()), false);
                    else if (eAll.Columns[j].Text.Contains(StringTable.Get(unchecked(760156804 + 2102929780) ^ -1431862086)))
                        cellsText[count++] = Utils.ToNumberStringList(double.Parse(reader[fieldDbName].ToString()), true);
                    else cellsText[count++] = reader[fieldDbName].ToString();
                }
                var item = new ListViewItem(cellsText) {Tag = int.Parse(reader[StringTable.Get(310633201 ^ 310623795)].ToString())};
                if (!bool.Parse(reader[StringTable.Get(-222813465 ^ -223003937)].ToString()))
                    item.BackColor = Color.Silver;
                // Replace mode needs a selected item. It swaps the new item in at the same
                // position in both the visible list and _allList, then selects it again.
                if (filter)
                {
                    var index = eAll.SelectedItems[0].Index;
                    // IndexOf checks reference equality. The old item is found in _allList only
                    // while it is still the same object that is shown.
                    var allIndex = _allList.IndexOf(eAll.SelectedItems[0]);
                    if (allIndex >= 0)
                        _allList[allIndex] = item;
                    eAll.Items[index] = item;
                    eAll.Items[index].Selected = true;
                }
                else
                {
                    _allList.Add(item);
                    eAll.Items.Add(item);
                }
            }
            reader.Close();
            DatabaseHelper.Connection.Close();
            lblCount.Text = eAll.Items.Count.ToString();
            // The selection buttons are disabled here even in replace mode, which just reselected
            // the row.
            btnEdit.Enabled = btnDelete.Enabled = btnFullReport.Enabled = btnProfitReport.Enabled = btnShowPrice.Enabled = btnCopy.Enabled = btnActive.Enabled = false;

            if (Utils.DisplayData.SearchCount > 0 && _allList.Count > Utils.DisplayData.SearchCount)
                lblSearchHint.Visible = btnSearch.Visible = true;
            else
                lblSearchHint.Visible = btnSearch.Visible = false;
            if (Utils.DisplayData.AutoSizeList != 2)
                ControlTools.ListAutoSizeColumns(eAll);
        }

        /// <summary>
        /// Same category logic as GetAllQuery, but the active clause is replaced by a product-id
        /// clause built from prdId. Each variant keeps its own base text and id-clause text.
        /// </summary>
        private string GetProductQuery(int prdId)
        {
            var cat = "";
            if (AppSetup.SelectedSoftware == Constants.Softwares.Order)
            {
                if (_nodeGroupId == 0)
                    cat = StringTable.Get(unchecked(127475729 + 2094531037) ^ -2073873032);
                else if (_nodeId == 0) cat = StringTable.Get(139606148 << 5 ^ 173343844) + _nodeGroupId;
                else cat = StringTable.Get(259291438 ^ 258370654) + _nodeId;
            }
            else
            {
                if (_nodeGroupId == 0)
                    cat = StringTable.Get(364158991 << 2 ^ 1455461762);
                else if (_nodeId == 0) cat = StringTable.Get(1352376039 >> 5 ^ 43436769) + _nodeGroupId;
                else cat = StringTable.Get(-255955149 ^ -256790291) + _nodeId;
            }
            var q1 = StringTable.Get(-455690993 ^ -456875079) + cat + StringTable.Get(900815776 ^ 1655684855 ^ 1460450779) + prdId + GetOrderBy();
            if (AppSetup.SelectedSoftware == Constants.Softwares.Inventory)
                q1 = StringTable.Get(-1313072966 ^ -1313981220) + cat + StringTable.Get(-999641371 >> 2 ^ -250105313) + prdId + GetOrderBy();
            else if (AppSetup.SelectedSoftware == Constants.Softwares.AccountingPlus || AppSetup.SelectedSoftware == Constants.Softwares.AS)
                q1 = StringTable.Get(-1440235460 ^ -1439303764) + cat + StringTable.Get(-1440235460 ^ -1440032358) + prdId + GetOrderBy();
            else if (AppSetup.SelectedSoftware == Constants.Softwares.Order)
                q1 = StringTable.Get(-1440235460 ^ -1439331184) + cat.Replace(StringTable.Get(1629788559 ^ 1630980577), StringTable.Get(1396272837 ^ 1395343035)) + StringTable.Get(1482652636 ^ 1481682620) + prdId + GetOrderBy();
            return q1;
        }

        /// <summary>
        /// Maps the tree level to the node state. Level 0 (root) clears everything, level 1 (group)
        /// sets only the group, and level 2 (item) sets the item together with its parent group.
        /// Each case then reloads the list with FillAll.
        /// </summary>
        private void treeGroups_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Level == 0)
            {
                _nodeGroupId = 0;
                _selectedGroupDescription = "";
                _nodeId = 0;
                _nodeText = "";
                FillAll();
            }
            else if (e.Node.Level == 1)
            {
                _nodeGroupId = (int) treeGroups.SelectedNode.Tag;
                _selectedGroupDescription = treeGroups.SelectedNode.Text;
                _nodeId = 0;
                _nodeText = "";
                FillAll();
            }
            else if (e.Node.Level == 2)
            {
                // An item node's group comes from its parent, so a later Add has both the group
                // and the item.
                _nodeGroupId = (int) treeGroups.SelectedNode.Parent.Tag;
                _selectedGroupDescription = treeGroups.SelectedNode.Parent.Text;
                _nodeId = (int) treeGroups.SelectedNode.Tag;
                _nodeText = treeGroups.SelectedNode.Text;
                FillAll();
            }
        }

        /// <summary>
        /// Turns all selection-based buttons on or off as one set, following whether any row is
        /// selected. MultiSelect is off, so at most one row is selected.
        /// </summary>
        private void eAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (eAll.SelectedItems.Count > 0)
                btnEdit.Enabled = btnDelete.Enabled = btnFullReport.Enabled = btnProfitReport.Enabled = btnShowPrice.Enabled = btnCopy.Enabled = btnActive.Enabled = true;
            else
                btnEdit.Enabled =
                    btnDelete.Enabled = btnFullReport.Enabled = btnProfitReport.Enabled = btnShowPrice.Enabled = btnCopy.Enabled = btnActive.Enabled = false;
        }

        /// <summary>
        /// Opens ProductAddForm for a new product, id 0, placed in the current node. On OK,
        /// FillByNode(0) appends the new row without reloading the list.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!_moduleAccess.HasAccess(AccessRules.Add, true))
                return;
            if (
                new ProductAddForm(0, _nodeId, _nodeText, _selectedGroupDescription,
                    false, StringTable.Get(unchecked(-1284834497 - 135821930) ^ -1420076965)).ShowDialog() == DialogResult.OK)
                FillByNode(0);
        }

        /// <summary>
        /// Opens the editor for the selected product and, on OK, reloads just that row in place.
        /// The list's DoubleClick is wired here too, so this handler assumes a row is selected.
        /// </summary>
        private void toobtnEdit_Click(object sender, EventArgs e)
        {
            if (!_moduleAccess.HasAccess(AccessRules.Edit, true))
                return;
            var prdId = (int) eAll.SelectedItems[0].Tag;
            if (
                new ProductAddForm(prdId, _nodeId, _nodeText, _selectedGroupDescription,
                    false, StringTable.Get(unchecked(2060864798 + -2002766996) ^ 58671942)).ShowDialog() == DialogResult.OK)
                FillByNode(prdId);
        }

        /// <summary>
        /// Deletes the selected product after an access check, a document check and a confirmation.
        /// For Inventory, AccountingPlus and AS a second statement with the same id runs after the
        /// first.
        /// </summary>
        private void tDeleteRow_Click(object sender, EventArgs e)
        {
            if (!_moduleAccess.HasAccess(AccessRules.Delete, true))
                return;
            var prdId = (int) eAll.SelectedItems[0].Tag;
            // A false result from the document check stops the delete before the confirmation is
            // shown.
            if (!DeletePermission.DocumentCheck.CheckProductHasDoc(prdId))
                return;
            if (MessageBoxFa.Show(
                StringTable.Get(-1951064867 ^ -1950577639),
                StringTable.Get(1091804875 ^ 1091770261), MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) ==
                MBFDialogResult.Yes)
            {
                Utils.OpenConnection();
                DatabaseHelper.Execute(StringTable.Get(99225238 >> 5 ^ 3997896) + prdId);
                if (AppSetup.SelectedSoftware == Constants.Softwares.Inventory || AppSetup.SelectedSoftware == Constants.Softwares.AccountingPlus ||
                    AppSetup.SelectedSoftware == Constants.Softwares.AS)
                    DatabaseHelper.Execute(StringTable.Get(-1695134223 ^ -1696326427) + prdId);
                DatabaseHelper.Connection.Close();
                // The item is removed from both _allList and the visible list, so a later
                // search cannot bring the deleted row back.
                _allList.Remove(eAll.SelectedItems[0]);
                eAll.SelectedItems[0].Remove();
            }
        }

        /// <summary>
        /// Clearing the search box raises TextChanged, which may filter the old rows first. FillAll
        /// then reloads, and with an empty box it shows every row.
        /// </summary>
        private void btnRefreshList_Click(object sender, EventArgs e)
        {
            txtSearch.Text = "";
            FillAll();
        }

        /// <summary>
        /// Filters as the user types only while the loaded row count is at or below SearchCount, or
        /// when SearchCount is 0. Above that, the search button has to be pressed.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            if (Utils.DisplayData.SearchCount > 0 && _allList.Count > Utils.DisplayData.SearchCount)
                return;

            StartLocalSearch();
        }

        /// <summary>
        /// The comparer is created on the first header click and then only told the new column, so
        /// whatever state it keeps carries over between clicks.
        /// </summary>
        private void eAll_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (eAll.ListViewItemSorter == null)
                eAll.ListViewItemSorter = new ListViewItemComparer(e.Column);
            else
                ((ListViewItemComparer) eAll.ListViewItemSorter).UpdateComparer(e.Column);
            eAll.Sort();
        }

        private void btnTreeRefresh_Click(object sender, EventArgs e)
        {
            FillTree(false);
        }

        /// <summary>
        /// Opens the price dialog after an edit-access check. On OK the whole list is reloaded,
        /// since any number of rows may have changed.
        /// </summary>
        private void tPrice_Click(object sender, EventArgs e)
        {
            if (!_moduleAccess.HasAccess(AccessRules.Edit, true))
                return;
            if (new ProductPriceForm().ShowDialog() == DialogResult.OK)
                FillAll();
        }

        /// <summary>
        /// Passes Add and Edit together to the access check, then runs the Excel import. Reloading
        /// the tree afterwards picks up any new groups and reselects the root.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            if (!_moduleAccess.HasAccess(AccessRules.Add | AccessRules.Edit, true))
                return;
            SyncService.ExcelImport.Run();
            FillTree(false);
        }

        /// <summary>
        /// KeyPreview is on, so the form gets these keys before the focused control. The first
        /// chain needs no selection. The second runs only with a selected row, because its handlers
        /// read SelectedItems[0].
        /// </summary>
        private void ProductListForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                txtSearch.Text = "";
                FillAll();
            }
            else if (e.Control && e.KeyCode == Keys.N)
                btnAdd_Click(sender, e);
            else if (e.Control && e.KeyCode == Keys.I)
            {
                if (AppSetup.SelectedSoftware != Constants.Softwares.Inventory)
                    tPrice_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.X)
                btnExcel_Click(sender, e);
            else if (e.Control && e.KeyCode == Keys.S)
                btnSerial_Click(sender, e);
            else if (e.Control && e.KeyCode == Keys.B)
                tBarcode_Click(sender, e);
            else if (e.Control && e.KeyCode == Keys.P)
                tPrint_Click(sender, e);
            else if (e.Control && e.KeyCode == Keys.F)
                txtSearch.Focus();

            if (eAll.SelectedItems.Count > 0)
            {
                if (e.Control && e.KeyCode == Keys.E)
                    toobtnEdit_Click(sender, e);
                else if (e.Control && e.KeyCode == Keys.D)
                    tDeleteRow_Click(sender, e);
                else if (e.Control && e.KeyCode == Keys.Y)
                    btnActive_Click(sender, e);
                else if (e.Control && e.KeyCode == Keys.C)
                    btnCopy_Click(sender, e);
                else if (e.Control && e.KeyCode == Keys.J)
                {
                    // The shortcut calls the handler directly, skipping the button's Visible and
                    // Enabled state, so it repeats the variant check and both view permissions the
                    // constructor uses for this button.
                    if (AppSetup.SelectedSoftware != Constants.Softwares.Inventory &&
                        UserAccess.GetFromTag(StringTable.Get(-45228902 ^ -45105728)).HasAccess(
                            AccessRules.View, false) &&
                        UserAccess.GetFromTag(StringTable.Get(991556403 ^ -2117968393 ^ -1160130628)).HasAccess(
                            AccessRules.View, false))
                        btnShowPrice_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.V)
                {
                    // Repeats the constructor's rules for the profit report button: not Inventory,
                    // not Taxpayer, and the same view permission.
                    if (AppSetup.SelectedSoftware != Constants.Softwares.Inventory &&
                        AppSetup.SelectedSoftware != Constants.Softwares.Taxpayer &&
                        UserAccess.GetFromTag(StringTable.Get(-525825885 ^ -525670179)).HasAccess(
                            AccessRules.View, false))
                        btnProfitReport_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.R)
                {
                    // The full report shortcut is allowed only for the variants listed, and only
                    // when the same view permission that shows the button is granted.
                    if ((AppSetup.SelectedSoftware == Constants.Softwares.Factor ||
                        AppSetup.SelectedSoftware == Constants.Softwares.Accounting ||
                        AppSetup.SelectedSoftware == Constants.Softwares.Asset ||
                        AppSetup.SelectedSoftware == Constants.Softwares.Taxpayer) &&
                        UserAccess.GetFromTag(StringTable.Get(unchecked(938169577 - 1329908945) ^ -390816664)).HasAccess(
                            AccessRules.View, false))
                        btnFullReport_Click(sender, e);
                }
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            new LorreRix.Help.CalcHelpForm().ShowDialog();
        }

        /// <summary>
        /// Switches the selected product between active and inactive. The row colour is toggled
        /// locally, then one statement with the product id is run, with no reload.
        /// </summary>
        private void btnActive_Click(object sender, EventArgs e)
        {
            if (!_moduleAccess.HasAccess(AccessRules.Edit, true))
                return;
            var pid = (int)eAll.SelectedItems[0].Tag;
            if (eAll.SelectedItems[0].BackColor == Color.Silver)
                eAll.SelectedItems[0].BackColor = Color.White;
            else
                eAll.SelectedItems[0].BackColor = Color.Silver;
            Utils.OpenConnection();
            DatabaseHelper.Execute(StringTable.Get(-1523400581 ^ -1524592371) + pid);
            DatabaseHelper.Connection.Close();
            // Clearing the selection raises SelectedIndexChanged, which disables the selection
            // buttons.
            eAll.SelectedItems.Clear();
        }

        /// <summary>
        /// Collapses or restores the tree panel and swaps the button image to show which way it
        /// will toggle next.
        /// </summary>
        private void btnTogglePanel_Click(object sender, EventArgs e)
        {
            if (splitContainer.Panel1Collapsed)
            {
                splitContainer.Panel1Collapsed = false;
                splitContainer.Panel1.Show();
                btnTogglePanel.Image = LorreRix.Properties.Resources.Right_1_16;
            }
            else
            {
                splitContainer.Panel1Collapsed = true;
                splitContainer.Panel1.Hide();
                btnTogglePanel.Image = LorreRix.Properties.Resources.Left_1_16;
            }
        }

        /// <summary>
        /// The list is hidden while the search refills it, so it is not redrawn for every item
        /// added.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            eAll.Visible = false;
            StartLocalSearch();
            eAll.Visible = true;
        }

        /// <summary>
        /// Refills the visible list from _allList without a database call. A row is shown when any
        /// cell contains the filter, and after the first matching cell the loop breaks so a row is
        /// never added twice.
        /// </summary>
        private void StartLocalSearch()
        {
            eAll.Items.Clear();
            // The filter and each cell text both pass through DateFormatter.ReplaceNumEnStrToFa,
            // so both sides are compared in the same form.
            var filter = DateFormatter.ReplaceNumEnStrToFa(txtSearch.Text);
            // An empty filter puts back every row in _allList, in load order.
            if (string.IsNullOrEmpty(filter))
                eAll.Items.AddRange(_allList.ToArray());
            else
            {
                foreach (var item in _allList)
                {
                    for (var i = 0; i < item.SubItems.Count; i++)
                    {
                        if (!DateFormatter.ReplaceNumEnStrToFa(item.SubItems[i].Text).Contains(filter)) continue;
                        eAll.Items.Add(item);
                        break;
                    }
                }
            }
            lblCount.Text = eAll.Items.Count.ToString();
            // The refill removes any selection, so the selection buttons are disabled to match.
            btnEdit.Enabled = btnDelete.Enabled = btnFullReport.Enabled = btnProfitReport.Enabled = btnShowPrice.Enabled = btnCopy.Enabled = btnActive.Enabled = false;
        }

        /// <summary>
        /// Shows or hides the main toolbar and swaps the arrow image to show the next action.
        /// </summary>
        private void btnToggleToolbar_Click(object sender, EventArgs e)
        {
            if (toolStripMain.Visible)
            {
                toolStripMain.Visible = false;
                btnToggleToolbar.Image = LorreRix.Properties.Resources.down_1_16;
            }
            else
            {
                toolStripMain.Visible = true;
                btnToggleToolbar.Image = LorreRix.Properties.Resources.up_1_16;
            }
        }

        /// <summary>
        /// Collapses each group but leaves the root open, so the group names stay visible.
        /// </summary>
        private void btnCollapse_Click(object sender, EventArgs e)
        {
            foreach (TreeNode n in treeGroups.Nodes[0].Nodes)
                n.Collapse();
        }

        private void btnExpand_Click(object sender, EventArgs e)
        {
            treeGroups.Nodes[0].ExpandAll();
        }

        /// <summary>
        /// A blank tree search does nothing. The refresh button clears the filter and shows all
        /// items again.
        /// </summary>
        private void btnTreeSearch_Click(object sender, EventArgs e)
        {
            if (txtTreeSearch.Text.Trim() == "")
                return;
            FillTree(true);
        }

        private void btnAutoSize_Click(object sender, EventArgs e)
        {
            ControlTools.ListAutoSizeColumns(eAll);
        }

        /// <summary>
        /// Returns true when the row should be hidden for the selected balance filter. p is the
        /// price read back from its list formatting after removing one string, and its sign is
        /// flipped when price is below zero. Index 1 keeps only p below 0, 2 keeps p up to 0, 3
        /// keeps only 0, 4 keeps p from 0 upward, and 5 keeps only p above 0. FillAll never calls
        /// this for index 0.
        /// </summary>
        private bool IsFilteredOut(double price)
        {
            var p = double.Parse(Utils.ToNumberStringList(price, false).Replace(StringTable.Get(259291438 ^ 259281304), ""));
            if (price < 0)
                p *= -1;
            if (cmbBalanceFilter.SelectedIndex == 1)
            {
                if (p >= 0) return true;
            }
            else if (cmbBalanceFilter.SelectedIndex == 2)
            {
                if (p > 0) return true;
            }
            else if (cmbBalanceFilter.SelectedIndex == 3)
            {
                if (p != 0) return true;
            }
            else if (cmbBalanceFilter.SelectedIndex == 4)
            {
                if (p < 0) return true;
            }
            else if (cmbBalanceFilter.SelectedIndex == 5)
            {
                if (p <= 0) return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the print form as an MDI child, without waiting for it to close. With no row
        /// selected it passes 0 as the product id.
        /// </summary>
        private void tPrint_Click(object sender, EventArgs e)
        {
            var id = 0;
            if (eAll.SelectedItems.Count > 0)
                id = (int) eAll.SelectedItems[0].Tag;
            new LorreRix.Report.ProductPrintForm(id){MdiParent = ParentForm}.Show();
        }

        /// <summary>
        /// Serial creation needs edit access. The whole list is reloaded on OK.
        /// </summary>
        private void btnSerial_Click(object sender, EventArgs e)
        {
            if (!_moduleAccess.HasAccess(AccessRules.Edit, true))
                return;
            if (new CreateSerialForm().ShowDialog() == DialogResult.OK)
                FillAll();
        }

        /// <summary>
        /// Barcode creation also needs edit access and reloads the whole list on OK.
        /// </summary>
        private void tBarcode_Click(object sender, EventArgs e)
        {
            if (!_moduleAccess.HasAccess(AccessRules.Edit, true))
                return;
            if (new CreateBarcodeForm().ShowDialog() == DialogResult.OK)
                FillAll();
        }

        /// <summary>
        /// After the settings dialog returns OK, rebuilds the full column set for the variant,
        /// removes the columns now marked hidden and reloads. The columns must exist before
        /// FillAll, because FillAll maps every cell by its column title.
        /// </summary>
        private void tSettings_Click(object sender, EventArgs e)
        {
            if (new ValdaLor.Forms.ShowSettingsForm(Text, _settings).ShowDialog() != DialogResult.OK)
                return;
            // The progress form is shown for the rebuild and closed after FillAll returns.
            LorreRix.Tools.AutoProgressForm apf = new Tools.AutoProgressForm();
            apf.Show();
            eAll.Visible = false;
            CreateListViewColumns();
            var s = CustomShow.GetList(Text);

            for (var i = eAll.Columns.Count - 1; i >= 0; i--)
            {
                if (s.FindIndex(cs => cs.ColumnNameFa == eAll.Columns[i].Text) >= 0)
                    eAll.Columns.RemoveAt(i);
            }
            FillAll();
            apf.Close();
        }

        /// <summary>
        /// Clears the list's columns and adds them again for the current variant. This gives 17 for
        /// the other variants, 11 for Inventory and 12 for Order, the same counts the constructor
        /// leaves. Four price-type titles are built from a prefix, CurrencyLabel.Currency and a
        /// suffix.
        /// </summary>
        private void CreateListViewColumns()
        {
            // Removes from the end so each RemoveAt index stays valid.
            for (var i = eAll.Columns.Count - 1; i >= 0; i--)
                eAll.Columns.RemoveAt(i);
            eAll.Columns.Add(StringTable.Get(-281025494 ^ -281027512), 50);
            eAll.Columns.Add(StringTable.Get(-378817279 ^ -378998829));
            eAll.Columns.Add(StringTable.Get(2075488206 ^ 2075527044));
            eAll.Columns.Add(StringTable.Get(1731653178 ^ 1731646988), 130);
            eAll.Columns.Add(StringTable.Get(-43166158 ^ -43159888));
            // Order uses a different sixth title and leaves out the seventh column.
            if (AppSetup.SelectedSoftware == Constants.Softwares.Order)
                eAll.Columns.Add(StringTable.Get(-170350901 ^ -170083979), 80);
            else
                eAll.Columns.Add(StringTable.Get(unchecked(-64326699 - -1380052949) ^ 1315469462), 80);
            if (AppSetup.SelectedSoftware != Constants.Softwares.Order)
                eAll.Columns.Add(StringTable.Get(-43166158 ^ -43735888), 80);
            eAll.Columns.Add(StringTable.Get(-585572937 << 1 ^ -1171071874), 70);
            eAll.Columns.Add(StringTable.Get(1037615636 ^ 1037804810), 70);
            eAll.Columns.Add(StringTable.Get(735312517 ^ 735092137), 70);
            // Inventory gets none of the four currency columns. Order gets two of them, and the
            // other variants get all four.
            if (AppSetup.SelectedSoftware != Constants.Softwares.Inventory)
            {
                if (AppSetup.SelectedSoftware != Constants.Softwares.Order)
                    eAll.Columns.Add(StringTable.Get(154543328 ^ 1201443555 ^ 1320739857) + CurrencyLabel.Currency + StringTable.Get(unchecked(-(-312381408)) ^ 312391806), 105);
                eAll.Columns.Add(StringTable.Get(~-1684291707 ^ 1685459542) + CurrencyLabel.Currency + StringTable.Get(1025689694 ^ 1025703872), 105);
                if (AppSetup.SelectedSoftware != Constants.Softwares.Order)
                    eAll.Columns.Add(StringTable.Get(unchecked(1316448684 + -2131816934) ^ -814471808) + CurrencyLabel.Currency + StringTable.Get(1435207999 >> 5 ^ 44854231), 105);
                eAll.Columns.Add(StringTable.Get(175533786 ^ 174341304) + CurrencyLabel.Currency + StringTable.Get(unchecked(-120133218 - -2085888751) ^ 1965767443), 105);
            }
            eAll.Columns.Add(StringTable.Get(~-1621099282 ^ 1621321199), 120);
            // The last two columns exist only outside Inventory and Order.
            if (AppSetup.SelectedSoftware != Constants.Softwares.Inventory && AppSetup.SelectedSoftware != Constants.Softwares.Order)
            {
                eAll.Columns.Add(StringTable.Get(unchecked(60869803 + -2034337399) ^ -1973673542), 90);
                eAll.Columns.Add(StringTable.Get(-525825885 ^ -525603057), 80);
            }
        }

        /// <summary>
        /// Maps a column title, after trimming at '(', to the reader field that fills its cell.
        /// Some titles map to different fields for Order, or for Inventory, AccountingPlus and AS.
        /// A title that matches nothing returns "".
        /// </summary>
        private string GetFieldName(string columnText)
        {
            var fieldDbName = "";
            var sys = AppSetup.SelectedSoftware;
            if (columnText == StringTable.Get(unchecked(-(-312381408)) ^ 312391554))
            {
                if (sys == Constants.Softwares.Order)
                    fieldDbName = StringTable.Get(-281025494 ^ -281036568);
                else if (sys == Constants.Softwares.Inventory || sys == Constants.Softwares.AccountingPlus || sys == Constants.Softwares.AS)
                    fieldDbName = StringTable.Get(-1917668705 ^ -1916820037);
                else
                    fieldDbName = StringTable.Get(139606148 << 5 ^ 173359870);
            }
            else if (columnText == StringTable.Get(1396680984 ^ 1396503498))
                fieldDbName = sys == Constants.Softwares.Order
                    ? StringTable.Get(-281025494 ^ -282183152)
                    : StringTable.Get(-525825885 ^ -525806159);
            else if (columnText == StringTable.Get(-1106657527 ^ -1106585789))
                fieldDbName = sys == Constants.Softwares.Order
                    ? StringTable.Get(unchecked(852692946 + 252687267) ^ 1105370727)
                    : StringTable.Get(-43166158 ^ -43185472);
            else if (columnText == StringTable.Get(1726716696 ^ 1726718766))
                fieldDbName = StringTable.Get(401230631 >> 2 ^ 100322833);
            else if (columnText == StringTable.Get(1623489700 ^ 1623661492))
                fieldDbName = StringTable.Get(91772200 ^ 92041910);
            else if (columnText == StringTable.Get(11050499 ^ 11270429))
                fieldDbName = sys == Constants.Softwares.Order
                    ? StringTable.Get(11050499 ^ 11327093)
                    : StringTable.Get(-1917668705 ^ -1917414109);
            else if (columnText == StringTable.Get(unchecked(1426230147 + -1484821630) ^ -58552279))
                fieldDbName = StringTable.Get(687437100 << 2 ^ -1545038786);
            else if (columnText == StringTable.Get(378383533 ^ 378456659))
                fieldDbName = StringTable.Get(1623489700 ^ 1623788042);
            else if (columnText == StringTable.Get(unchecked(-(-860395824)) ^ 860618430))
                fieldDbName = StringTable.Get(unchecked(426916896 + -980752207) ^ -554683613);
            else if (columnText == StringTable.Get(-1313072966 ^ -1312850154))
                fieldDbName = StringTable.Get(unchecked(-1182281814 + -1661086953) ^ 1451801299);
            else if (columnText == StringTable.Get(-1386716213 << 6 ^ 1444735440))
                fieldDbName = StringTable.Get(310633201 ^ 311352647);
            else if (columnText == StringTable.Get(-1837229794 ^ -1837497800))
                fieldDbName = StringTable.Get(-555002266 ^ -555324994);
            else if (columnText == StringTable.Get(unchecked(-1636716596 + -36905036) ^ -1673882408))
                fieldDbName = StringTable.Get(unchecked(852692946 + 252687267) ^ 1106115331);
            else if (columnText == StringTable.Get(unchecked(1426230147 + -1484821630) ^ -58332043))
                fieldDbName = StringTable.Get(unchecked(-(-860395824)) ^ 860332462);
            else if (columnText == StringTable.Get(-705586786 ^ 657692786 ^ -222152338))
                fieldDbName = StringTable.Get(unchecked(1481348200 + 1535474528) ^ -1278127362);
            else if (columnText == StringTable.Get(-286763436 ^ -1434599554 ^ 1150416532))
                fieldDbName = StringTable.Get(-170350901 ^ -171359899);
            else if (columnText == StringTable.Get(~416100451 ^ -415837024))
                fieldDbName = StringTable.Get(-1440235460 ^ -1439195996);
            else if (columnText == StringTable.Get(-1058509678 ^ -1566037297 ^ 1648997599))
                fieldDbName = StringTable.Get(unchecked(-1182281814 + -1661086953) ^ 1451518369);
            return fieldDbName;
        }

        /// <summary>
        /// Maps a saved sort level name to the field used in ORDER BY. It works like GetFieldName
        /// but has its own table, because sort field names can differ from the fields that are
        /// read. A name that matches nothing returns "", and GetOrderBy then leaves that level out.
        /// </summary>
        private string GetSortFieldName(string columnText)
        {
            var fieldDbName = "";
            var sys = AppSetup.SelectedSoftware;
            if (columnText == StringTable.Get(1482652636 ^ 1482638270))
            {
                if (sys == Constants.Softwares.Order)
                    fieldDbName = StringTable.Get(unchecked(-(-488126055)) ^ 488139429);
                else if (sys == Constants.Softwares.Inventory || sys == Constants.Softwares.AccountingPlus || sys == Constants.Softwares.AS)
                    fieldDbName = StringTable.Get(154543328 ^ 1201443555 ^ 1319608615);
                else
                    fieldDbName = StringTable.Get(1005874251 << 3 ^ -542035930);
            }
            else if (columnText == StringTable.Get(760530101 ^ 760716903))
                fieldDbName = sys == Constants.Softwares.Order
                    ? StringTable.Get(-1400121827 ^ -1399191513)
                    : StringTable.Get(1394004284 ^ 1393986606);
            else if (columnText == StringTable.Get(-585572937 << 1 ^ -1171074268))
                fieldDbName = sys == Constants.Softwares.Order
                    ? StringTable.Get(-2100402343 ^ -2100413877)
                    : StringTable.Get(unchecked(2060864798 + -2002766996) ^ 58121336);
            else if (columnText == StringTable.Get(91772200 ^ 91778334))
                fieldDbName = StringTable.Get(-1966815236 ^ -1966826716);
            else if (columnText == StringTable.Get(unchecked(-(-312381408)) ^ 312338672))
                fieldDbName = StringTable.Get(-1974471774 ^ -1974741956);
            else if (columnText == StringTable.Get(~-1621099282 ^ 1621320719))
                fieldDbName = sys == Constants.Softwares.Order
                    ? StringTable.Get(929966722 ^ 929719028)
                    : StringTable.Get(unchecked(1481348200 + 1535474528) ^ -1277356156);
            else if (columnText == StringTable.Get(1394004284 ^ 1393931792))
                fieldDbName = StringTable.Get(unchecked(1316448684 + -2131816934) ^ -815108172);
            else if (columnText == StringTable.Get(1396680984 ^ 1396494310))
                fieldDbName = StringTable.Get(-1313072966 ^ -1313614220);
            else if (columnText == StringTable.Get(1629788559 ^ 1630010881))
                fieldDbName = StringTable.Get(unchecked(992755728 - 2124515157) ^ -1131958455);
            else if (columnText == StringTable.Get(-1728573076 ^ -564923689 ^ 1185448983))
                fieldDbName = StringTable.Get(-585572937 << 1 ^ -1170431108);
            else if (columnText == StringTable.Get(unchecked(123939433 - -1607469971) ^ 1731669740))
                fieldDbName = StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2051893135);
            else if (columnText == StringTable.Get(unchecked(-1636716596 + -36905036) ^ -1673882458))
                fieldDbName = StringTable.Get(99225238 >> 5 ^ 2256812);
            else if (columnText == StringTable.Get(1984844393 ^ 1984579889))
                fieldDbName = StringTable.Get(unchecked(-1182281814 + -1661086953) ^ 1451924151);
            else if (columnText == StringTable.Get(-418823352 ^ -418555848))
                fieldDbName = StringTable.Get(unchecked(-1740300855 - 379479391) ^ -2119597836);
            else if (columnText == StringTable.Get(-1139466716 >> 1 ^ -569722992))
                fieldDbName = StringTable.Get(-222813465 ^ -222789679);
            else if (columnText == StringTable.Get(unchecked(-1907073921 + -2048508688) ^ 339642065))
                fieldDbName = StringTable.Get(118676632 ^ 117652278);
            else if (columnText == StringTable.Get(423652133 ^ 423915545))
            {
                if (sys == Constants.Softwares.Inventory || sys == Constants.Softwares.AccountingPlus || sys == Constants.Softwares.AS)
                    fieldDbName = StringTable.Get(153462028 ^ -1924566171 ^ -2073880427);
                else
                    fieldDbName = StringTable.Get(364158991 << 2 ^ 1455611044);
            }
            else if (columnText == StringTable.Get(1543867839 ^ 1544322877))
                fieldDbName = StringTable.Get(~1747317020 ^ -1747511649);
            return fieldDbName;
        }

        /// <summary>
        /// Opens ProductAddForm with the selected product's id and its own final argument, so the
        /// dialog starts from that product. On OK the new row is appended through FillByNode(0), as
        /// after an add.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (!_moduleAccess.HasAccess(AccessRules.Add, true))
                return;
            if (
                new ProductAddForm((int) eAll.SelectedItems[0].Tag, _nodeId, _nodeText,
                    _selectedGroupDescription, false, StringTable.Get(1352376039 >> 5 ^ 42800533)).ShowDialog() == DialogResult.OK)
                FillByNode(0);
        }

        /// <summary>
        /// Shows prices for the selected product in a modal dialog. It is reached only with a
        /// selected row, through the enabled button or the guarded Ctrl+J shortcut.
        /// </summary>
        private void btnShowPrice_Click(object sender, EventArgs e)
        {
            new LorreRix.Factor.ShowPriceForm((int)eAll.SelectedItems[0].Tag).ShowDialog();
        }

        /// <summary>
        /// Opens the profit report for the selected product as an MDI child, without waiting for it
        /// to close.
        /// </summary>
        private void btnProfitReport_Click(object sender, EventArgs e)
        {
            new LorreRix.Report.ProfitFactorReportForm((int)eAll.SelectedItems[0].Tag){MdiParent = ParentForm}.Show();
        }

        /// <summary>
        /// Opens the full report for the selected product as an MDI child, as with the profit
        /// report.
        /// </summary>
        private void btnFullReport_Click(object sender, EventArgs e)
        {
            new LorreRix.Report.FullEXReportForm((int)eAll.SelectedItems[0].Tag){MdiParent = ParentForm}.Show();
        }
        #endregion

        #region "___Designer"

        /// <summary>
        /// Disposes the designer components only on explicit disposal, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the split panels, the tree with its single root node, the list with
        /// seventeen columns, and the toolbars and status strips, and wires every event handler.
        /// Layout is suspended during setup and resumed at the end. The selection buttons start
        /// disabled, the search button and hint start hidden, and KeyPreview lets the form see
        /// shortcut keys first.
        /// </summary>
        private void InitializeComponent()
        {
            var treeNode1 = new TreeNode(StringTable.Get(unchecked(-(-1834076297)) ^ 1833146903));
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductListForm));
            splitContainer = new SplitContainer();
            treeGroups = new TreeView();
            toolStripTree = new ToolStrip();
            txtTreeSearch = new ToolStripTextBox();
            btnTreeSearch = new ToolStripButton();
            btnTreeRefresh = new ToolStripButton();
            statusStripTree = new StatusStrip();
            btnCollapse = new ToolStripButton();
            btnExpand = new ToolStripButton();
            eAll = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            columnHeader4 = new ColumnHeader();
            columnHeader5 = new ColumnHeader();
            columnHeader6 = new ColumnHeader();
            columnHeader7 = new ColumnHeader();
            columnHeader8 = new ColumnHeader();
            columnHeader9 = new ColumnHeader();
            columnHeader10 = new ColumnHeader();
            columnHeader11 = new ColumnHeader();
            columnHeader12 = new ColumnHeader();
            columnHeader13 = new ColumnHeader();
            columnHeader14 = new ColumnHeader();
            columnHeader15 = new ColumnHeader();
            columnHeader16 = new ColumnHeader();
            columnHeader17 = new ColumnHeader();
            toolStripSearch = new ToolStrip();
            btnTogglePanel = new ToolStripButton();
            lblSearch = new ToolStripLabel();
            txtSearch = new ToolStripTextBox();
            btnSearch = new ToolStripButton();
            lblSearchHint = new ToolStripLabel();
            lblBalanceFilter = new ToolStripLabel();
            cmbBalanceFilter = new ToolStripComboBox();
            lblActiveFilter = new ToolStripLabel();
            cmbActiveFilter = new ToolStripComboBox();
            btnRefreshList = new ToolStripButton();
            btnToggleToolbar = new ToolStripButton();
            btnAutoSize = new ToolStripButton();
            btnSettings = new ToolStripButton();
            btnHelp = new ToolStripButton();
            toolStripMain = new ToolStrip();
            btnAdd = new ToolStripButton();
            btnEdit = new ToolStripButton();
            btnDelete = new ToolStripButton();
            btnActive = new ToolStripButton();
            btnCopy = new ToolStripButton();
            btnPrice = new ToolStripButton();
            btnSerial = new ToolStripButton();
            btnBarcode = new ToolStripButton();
            btnExcel = new ToolStripButton();
            btnPrint = new ToolStripButton();
            btnShowPrice = new ToolStripButton();
            btnProfitReport = new ToolStripButton();
            btnFullReport = new ToolStripButton();
            statusStripList = new StatusStrip();
            lblCountCaption = new ToolStripStatusLabel();
            lblCount = new ToolStripStatusLabel();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            toolStripTree.SuspendLayout();
            statusStripTree.SuspendLayout();
            toolStripSearch.SuspendLayout();
            toolStripMain.SuspendLayout();
            statusStripList.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer
            // 
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.FixedPanel = FixedPanel.Panel1;
            splitContainer.Location = new Point(0, 0);
            splitContainer.Name = StringTable.Get(66220083 ^ 66212805);
            splitContainer.Panel1.Controls.Add(treeGroups);
            splitContainer.Panel1.Controls.Add(toolStripTree);
            splitContainer.Panel1.Controls.Add(statusStripTree);
            splitContainer.Panel1.RightToLeft = RightToLeft.Yes;
            splitContainer.Panel2.Controls.Add(eAll);
            splitContainer.Panel2.Controls.Add(toolStripSearch);
            splitContainer.Panel2.Controls.Add(toolStripMain);
            splitContainer.Panel2.Controls.Add(statusStripList);
            splitContainer.Panel2.RightToLeft = RightToLeft.Yes;
            splitContainer.Size = new Size(1246, 446);
            splitContainer.SplitterDistance = 230;
            splitContainer.TabIndex = 0;
            // 
            // treeGroups
            // 
            treeGroups.Dock = DockStyle.Fill;
            treeGroups.HideSelection = false;
            treeGroups.Location = new Point(0, 25);
            treeGroups.Name = StringTable.Get(-2100402343 ^ -2101076285);
            treeNode1.Name = StringTable.Get(-378817279 ^ -377886781);
            treeNode1.Text = StringTable.Get(-158507743 ^ -157347905);
            treeGroups.Nodes.AddRange(new[] {treeNode1});
            treeGroups.RightToLeftLayout = true;
            treeGroups.Size = new Size(230, 399);
            treeGroups.TabIndex = 0;
            treeGroups.AfterSelect += treeGroups_AfterSelect;
            // 
            // toolStripTree
            // 
            toolStripTree.Font = new Font(StringTable.Get(-1974471774 ^ -1974472502), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            toolStripTree.Items.AddRange(new ToolStripItem[] {txtTreeSearch, btnTreeSearch, btnTreeRefresh});
            toolStripTree.Location = new Point(0, 0);
            toolStripTree.Name = StringTable.Get(-2060808429 ^ -2061437277);
            toolStripTree.Size = new Size(230, 25);
            toolStripTree.TabIndex = 35;
            toolStripTree.Text = StringTable.Get(153462028 ^ -1924566171 ^ -2073645095);
            // 
            // txtTreeSearch
            // 
            txtTreeSearch.BorderStyle = BorderStyle.FixedSingle;
            txtTreeSearch.Font = new Font(StringTable.Get(310633201 ^ 310632857), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtTreeSearch.Name = StringTable.Get(-1440235460 ^ -1439843852);
            txtTreeSearch.Size = new Size(150, 25);
            // 
            // btnTreeSearch
            // 
            btnTreeSearch.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnTreeSearch.Image = LorreRix.Properties.Resources.Search_16;
            btnTreeSearch.ImageTransparentColor = Color.Magenta;
            btnTreeSearch.Name = StringTable.Get(-281025494 ^ -281698868);
            btnTreeSearch.Size = new Size(23, 22);
            btnTreeSearch.Text = StringTable.Get(1707867869 ^ 1707237641);
            btnTreeSearch.Click += btnTreeSearch_Click;
            // 
            // btnTreeRefresh
            // 
            btnTreeRefresh.Image = LorreRix.Properties.Resources.Refresh_16;
            btnTreeRefresh.ImageTransparentColor = Color.Magenta;
            btnTreeRefresh.Name = StringTable.Get(unchecked(-(-312381408)) ^ 311752186);
            btnTreeRefresh.Size = new Size(23, 22);
            btnTreeRefresh.ToolTipText = StringTable.Get(1984844393 ^ 1984413883);
            btnTreeRefresh.Click += btnTreeRefresh_Click;
            // 
            // statusStripTree
            // 
            statusStripTree.Items.AddRange(new ToolStripItem[] {btnCollapse, btnExpand});
            statusStripTree.Location = new Point(0, 424);
            statusStripTree.Name = StringTable.Get(-173935699 ^ -173307395);
            statusStripTree.ShowItemToolTips = true;
            statusStripTree.Size = new Size(230, 22);
            statusStripTree.TabIndex = 34;
            statusStripTree.Text = StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2051678825);
            // 
            // btnCollapse
            // 
            btnCollapse.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnCollapse.Image = LorreRix.Properties.Resources.up_2_16;
            btnCollapse.ImageTransparentColor = Color.Magenta;
            btnCollapse.Name = StringTable.Get(unchecked(992755728 - 2124515157) ^ -1132412307);
            btnCollapse.Size = new Size(23, 20);
            btnCollapse.ToolTipText = StringTable.Get(1037615636 ^ 1037219960);
            btnCollapse.Click += btnCollapse_Click;
            // 
            // btnExpand
            // 
            btnExpand.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnExpand.Image = LorreRix.Properties.Resources.down_2_16;
            btnExpand.ImageTransparentColor = Color.Magenta;
            btnExpand.Name = StringTable.Get(-1523400581 ^ -1523008769);
            btnExpand.Size = new Size(23, 20);
            btnExpand.ToolTipText = StringTable.Get(-1980055168 ^ -1980712142);
            btnExpand.Click += btnExpand_Click;
            // 
            // eAll
            // 
            eAll.Columns.AddRange(new[]
            {
                columnHeader1, columnHeader2, columnHeader3, columnHeader4, columnHeader5, columnHeader6,
                columnHeader7, columnHeader8, columnHeader9, columnHeader10, columnHeader11, columnHeader12,
                columnHeader13, columnHeader14, columnHeader15, columnHeader16, columnHeader17
            });
            eAll.Dock = DockStyle.Fill;
            eAll.FullRowSelect = true;
            eAll.GridLines = true;
            eAll.HideSelection = false;
            eAll.Location = new Point(0, 94);
            eAll.MultiSelect = false;
            eAll.Name = StringTable.Get(unchecked(-(632280625)) ^ -632258383);
            eAll.RightToLeftLayout = true;
            eAll.Size = new Size(1012, 330);
            eAll.TabIndex = 5;
            eAll.UseCompatibleStateImageBehavior = false;
            eAll.View = View.Details;
            eAll.ColumnClick += eAll_ColumnClick;
            eAll.SelectedIndexChanged += eAll_SelectedIndexChanged;
            eAll.DoubleClick += toobtnEdit_Click;
            // 
            // columnHeader1..17
            // 
            columnHeader1.Text = StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2051039323);
            columnHeader1.Width = 50;
            columnHeader2.Text = StringTable.Get(-1695134223 ^ -1695213789);
            columnHeader3.Text = StringTable.Get(1623489700 ^ 1623659758);
            columnHeader4.Text = StringTable.Get(153462028 ^ -1924566171 ^ -2073235873);
            columnHeader4.Width = 130;
            columnHeader5.Text = StringTable.Get(-93169709 ^ -93163695);
            columnHeader5.Width = 70;
            columnHeader6.Text = StringTable.Get(unchecked(-(-332884060)) ^ 332624736);
            columnHeader6.Width = 80;
            columnHeader7.Text = StringTable.Get(-1106657527 ^ -1107276405);
            columnHeader7.Width = 80;
            columnHeader8.Text = StringTable.Get(687437100 << 2 ^ -1545161824);
            columnHeader8.Width = 70;
            columnHeader9.Text = StringTable.Get(-281025494 ^ -281246924);
            columnHeader9.Width = 70;
            columnHeader10.Text = StringTable.Get(unchecked(938169577 - 1329908945) ^ -391778508);
            columnHeader10.Width = 70;
            columnHeader11.Text = StringTable.Get(-1917668705 ^ -1916991175);
            columnHeader11.Width = 100;
            columnHeader12.Text = StringTable.Get(900815776 ^ 1655684855 ^ 1460756125);
            columnHeader12.Width = 100;
            columnHeader13.Text = StringTable.Get(unchecked(-(632280625)) ^ -632074611);
            columnHeader13.Width = 100;
            columnHeader14.Text = StringTable.Get(unchecked(426916896 + -980752207) ^ -553761863);
            columnHeader14.Width = 105;
            columnHeader15.Text = StringTable.Get(-887516904 ^ 710915241 ^ -515554481);
            columnHeader15.Width = 120;
            columnHeader16.Text = StringTable.Get(-170350901 ^ -170147515);
            columnHeader16.Width = 90;
            columnHeader17.Text = StringTable.Get(unchecked(426916896 + -980752207) ^ -553761923);
            columnHeader17.Width = 80;
            // 
            // toolStripSearch
            // 
            toolStripSearch.Font = new Font(StringTable.Get(-1440235460 ^ -1440234668), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            toolStripSearch.Items.AddRange(new ToolStripItem[]
            {
                btnTogglePanel, lblSearch, txtSearch, btnSearch, lblSearchHint, lblBalanceFilter, cmbBalanceFilter,
                lblActiveFilter, cmbActiveFilter, btnRefreshList, btnToggleToolbar, btnAutoSize, btnSettings, btnHelp
            });
            toolStripSearch.Location = new Point(0, 69);
            toolStripSearch.Name = StringTable.Get(1919819027 ^ -1045401791 ^ -1277697840);
            toolStripSearch.Size = new Size(1012, 25);
            toolStripSearch.TabIndex = 7;
            toolStripSearch.Text = StringTable.Get(-1974471774 ^ -1975099104);
            // 
            // btnTogglePanel
            // 
            btnTogglePanel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnTogglePanel.Image = LorreRix.Properties.Resources.Right_1_16;
            btnTogglePanel.ImageTransparentColor = Color.Magenta;
            btnTogglePanel.Name = StringTable.Get(1025689694 ^ 1026595470);
            btnTogglePanel.Size = new Size(23, 22);
            btnTogglePanel.Click += btnTogglePanel_Click;
            // 
            // lblSearch
            // 
            lblSearch.Name = StringTable.Get(unchecked(2052491022 - -537596832) ^ -1704458188);
            lblSearch.Size = new Size(49, 22);
            lblSearch.Text = StringTable.Get(1623489700 ^ 1623532596);
            // 
            // txtSearch
            // 
            txtSearch.AccessibleName = StringTable.Get(-43166158 ^ -43726362);
            txtSearch.BorderStyle = BorderStyle.FixedSingle;
            txtSearch.Font = new Font(StringTable.Get(unchecked(-831817832 + 990983990) ^ 159165862), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtSearch.Name = StringTable.Get(-170350901 ^ -170838921);
            txtSearch.Size = new Size(175, 25);
            txtSearch.TextChanged += txtSearch_TextChanged;
            // 
            // btnSearch
            // 
            btnSearch.Image = LorreRix.Properties.Resources.Search_16;
            btnSearch.ImageTransparentColor = Color.Magenta;
            btnSearch.Name = StringTable.Get(-1713910655 ^ -1713482909);
            btnSearch.Size = new Size(65, 22);
            btnSearch.Text = StringTable.Get(~416100451 ^ -415543224);
            btnSearch.Visible = false;
            btnSearch.Click += btnSearch_Click;
            // 
            // lblSearchHint
            // 
            lblSearchHint.Name = StringTable.Get(unchecked(1316448684 + -2131816934) ^ -814749634);
            lblSearchHint.Size = new Size(20, 22);
            lblSearchHint.Text = StringTable.Get(1435207999 >> 5 ^ 44432455);
            lblSearchHint.Visible = false;
            // 
            // lblBalanceFilter
            // 
            lblBalanceFilter.Name = StringTable.Get(402901998 ^ 403806488);
            lblBalanceFilter.Size = new Size(72, 22);
            lblBalanceFilter.Text = StringTable.Get(unchecked(1238078683 + -222499551) ^ 1015116640);
            // 
            // cmbBalanceFilter
            // 
            cmbBalanceFilter.AccessibleName = StringTable.Get(-1728573076 ^ -564923689 ^ 1185026361);
            cmbBalanceFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBalanceFilter.FlatStyle = FlatStyle.Standard;
            cmbBalanceFilter.Font = new Font(StringTable.Get(1005874251 << 3 ^ -542940880), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbBalanceFilter.Items.AddRange(new object[]
            {
                StringTable.Get(~-1621099282 ^ 1621770671),
                StringTable.Get(unchecked(938169577 - 1329908945) ^ -391318734),
                StringTable.Get(1570277292 ^ 1569914084),
                StringTable.Get(unchecked(-(-1834076297)) ^ 1834726373),
                StringTable.Get(-173935699 ^ -173307867),
                StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2051679125)
            });
            cmbBalanceFilter.Name = StringTable.Get(735312517 ^ 735675967);
            cmbBalanceFilter.Size = new Size(120, 25);
            // 
            // lblActiveFilter
            // 
            lblActiveFilter.Name = StringTable.Get(991556403 ^ -2117968393 ^ -1160638756);
            lblActiveFilter.Size = new Size(46, 22);
            lblActiveFilter.Text = StringTable.Get(-1386716213 << 6 ^ 1444202484);
            // 
            // cmbActiveFilter
            // 
            cmbActiveFilter.AccessibleName = StringTable.Get(2075488206 ^ 2075527176);
            cmbActiveFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbActiveFilter.FlatStyle = FlatStyle.Standard;
            cmbActiveFilter.Font = new Font(StringTable.Get(-1966815236 ^ -1966816108), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbActiveFilter.Items.AddRange(new object[]
            {
                StringTable.Get(1745883330 << 5 ^ 34102014),
                StringTable.Get(unchecked(-1182281814 + -1661086953) ^ 1451857627),
                StringTable.Get(-705586786 ^ 657692786 ^ -221366838)
            });
            cmbActiveFilter.Name = StringTable.Get(-93169709 ^ -92405431);
            cmbActiveFilter.Size = new Size(75, 25);
            // 
            // btnRefreshList
            // 
            btnRefreshList.Image = LorreRix.Properties.Resources.Refresh_16;
            btnRefreshList.ImageTransparentColor = Color.Magenta;
            btnRefreshList.Name = StringTable.Get(~416100451 ^ -415525828);
            btnRefreshList.Size = new Size(91, 22);
            btnRefreshList.Text = StringTable.Get(unchecked(2060864798 + -2002766996) ^ 58659416);
            btnRefreshList.ToolTipText = StringTable.Get(91772200 ^ 91354342);
            btnRefreshList.Click += btnRefreshList_Click;
            // 
            // btnToggleToolbar
            // 
            btnToggleToolbar.Alignment = ToolStripItemAlignment.Right;
            btnToggleToolbar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnToggleToolbar.Image = LorreRix.Properties.Resources.up_1_16;
            btnToggleToolbar.ImageScaling = ToolStripItemImageScaling.None;
            btnToggleToolbar.ImageTransparentColor = Color.Magenta;
            btnToggleToolbar.Name = StringTable.Get(unchecked(1238078683 + -222499551) ^ 1015089614);
            btnToggleToolbar.Size = new Size(23, 22);
            btnToggleToolbar.Click += btnToggleToolbar_Click;
            // 
            // btnAutoSize
            // 
            btnAutoSize.Alignment = ToolStripItemAlignment.Right;
            btnAutoSize.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnAutoSize.Image = LorreRix.Properties.Resources.Resize_16;
            btnAutoSize.ImageScaling = ToolStripItemImageScaling.None;
            btnAutoSize.ImageTransparentColor = Color.Magenta;
            btnAutoSize.Name = StringTable.Get(176155370 >> 6 ^ 2125125);
            btnAutoSize.Size = new Size(23, 22);
            btnAutoSize.Text = StringTable.Get(118676632 ^ 119230392);
            btnAutoSize.Click += btnAutoSize_Click;
            // 
            // btnSettings
            // 
            btnSettings.Alignment = ToolStripItemAlignment.Right;
            btnSettings.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnSettings.Image = LorreRix.Properties.Resources.Settings_16;
            btnSettings.ImageScaling = ToolStripItemImageScaling.None;
            btnSettings.ImageTransparentColor = Color.Magenta;
            btnSettings.Name = StringTable.Get(unchecked(1238078683 + -222499551) ^ 1015203054);
            btnSettings.Size = new Size(23, 22);
            btnSettings.Text = StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2052197173);
            btnSettings.Click += tSettings_Click;
            // 
            // btnHelp
            // 
            btnHelp.Alignment = ToolStripItemAlignment.Right;
            btnHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnHelp.Image = LorreRix.Properties.Resources.info_16;
            btnHelp.ImageTransparentColor = Color.Magenta;
            btnHelp.Name = StringTable.Get(unchecked(992755728 - 2124515157) ^ -1130828807);
            btnHelp.Size = new Size(23, 22);
            btnHelp.Text = StringTable.Get(-1313072966 ^ -1313977386);
            btnHelp.Click += btnHelp_Click;
            // 
            // toolStripMain
            // 
            toolStripMain.Font = new Font(StringTable.Get(unchecked(1761608187 + -1480506042) ^ 281101353), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            toolStripMain.ImageScalingSize = new Size(48, 48);
            toolStripMain.Items.AddRange(new ToolStripItem[]
            {
                btnAdd, btnEdit, btnDelete, btnActive, btnCopy, btnPrice, btnSerial, btnBarcode, btnExcel, btnPrint,
                btnShowPrice, btnProfitReport, btnFullReport
            });
            toolStripMain.Location = new Point(0, 0);
            toolStripMain.Name = StringTable.Get(-1386716213 << 6 ^ 1444436742);
            toolStripMain.Size = new Size(1012, 69);
            toolStripMain.TabIndex = 4;
            toolStripMain.Text = StringTable.Get(unchecked(-(-332884060)) ^ 332906906);
            // 
            // btnAdd
            // 
            btnAdd.Image = LorreRix.Properties.Resources.FolderAdd_48;
            btnAdd.ImageScaling = ToolStripItemImageScaling.None;
            btnAdd.ImageTransparentColor = Color.Magenta;
            btnAdd.Name = StringTable.Get(-43166158 ^ -43726938);
            btnAdd.Size = new Size(52, 66);
            btnAdd.Text = StringTable.Get(-455690993 ^ -455082219);
            btnAdd.TextImageRelation = TextImageRelation.ImageAboveText;
            btnAdd.ToolTipText = StringTable.Get(unchecked(-64326699 - -1380052949) ^ 1315303958);
            btnAdd.Click += btnAdd_Click;
            // 
            // btnEdit
            // 
            btnEdit.Enabled = false;
            btnEdit.Image = LorreRix.Properties.Resources.FolderEdit_48;
            btnEdit.ImageScaling = ToolStripItemImageScaling.None;
            btnEdit.ImageTransparentColor = Color.Magenta;
            btnEdit.Name = StringTable.Get(~416100451 ^ -415539642);
            btnEdit.Size = new Size(52, 66);
            btnEdit.Text = StringTable.Get(unchecked(60869803 + -2034337399) ^ -1974072302);
            btnEdit.TextImageRelation = TextImageRelation.ImageAboveText;
            btnEdit.ToolTipText = StringTable.Get(154543328 ^ 1201443555 ^ 1319314439);
            btnEdit.Click += toobtnEdit_Click;
            // 
            // btnDelete
            // 
            btnDelete.Enabled = false;
            btnDelete.Image = LorreRix.Properties.Resources.FolderDelete_48;
            btnDelete.ImageScaling = ToolStripItemImageScaling.None;
            btnDelete.ImageTransparentColor = Color.Magenta;
            btnDelete.Name = StringTable.Get(unchecked(-(892098386)) ^ -891667832);
            btnDelete.Size = new Size(52, 66);
            btnDelete.Text = StringTable.Get(-863996065 << 4 ^ -938590266);
            btnDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            btnDelete.ToolTipText = StringTable.Get(-1951064867 ^ -1950577015);
            btnDelete.Click += tDeleteRow_Click;
            // 
            // btnActive
            // 
            btnActive.Enabled = false;
            btnActive.Image = LorreRix.Properties.Resources.FolderCancel_48;
            btnActive.ImageScaling = ToolStripItemImageScaling.None;
            btnActive.ImageTransparentColor = Color.Magenta;
            btnActive.Name = StringTable.Get(2075488206 ^ 2075980574);
            btnActive.Size = new Size(82, 66);
            btnActive.Text = StringTable.Get(-1369901769 ^ -1370839405);
            btnActive.TextImageRelation = TextImageRelation.ImageAboveText;
            btnActive.ToolTipText = StringTable.Get(-1917668705 ^ -1917112905);
            btnActive.Click += btnActive_Click;
            // 
            // btnCopy
            // 
            btnCopy.Enabled = false;
            btnCopy.Image = LorreRix.Properties.Resources.FolderCopy_48;
            btnCopy.ImageScaling = ToolStripItemImageScaling.None;
            btnCopy.ImageTransparentColor = Color.Magenta;
            btnCopy.Name = StringTable.Get(-705586786 ^ 657692786 ^ -221755914);
            btnCopy.Size = new Size(62, 66);
            btnCopy.Text = StringTable.Get(900815776 ^ 1655684855 ^ 1460969747);
            btnCopy.TextImageRelation = TextImageRelation.ImageAboveText;
            btnCopy.ToolTipText = StringTable.Get(-93169709 ^ -92793973);
            btnCopy.Click += btnCopy_Click;
            // 
            // btnPrice
            // 
            btnPrice.Image = LorreRix.Properties.Resources.FolderEdit_48;
            btnPrice.ImageScaling = ToolStripItemImageScaling.None;
            btnPrice.ImageTransparentColor = Color.Magenta;
            btnPrice.Name = StringTable.Get(423652133 ^ 424818919);
            btnPrice.Size = new Size(64, 66);
            btnPrice.Text = StringTable.Get(1037615636 ^ 1036685804);
            btnPrice.TextImageRelation = TextImageRelation.ImageAboveText;
            btnPrice.ToolTipText = StringTable.Get(-186331871 ^ -185165519);
            btnPrice.Click += tPrice_Click;
            // 
            // btnSerial
            // 
            btnSerial.Image = LorreRix.Properties.Resources.FolderEdit_48;
            btnSerial.ImageScaling = ToolStripItemImageScaling.None;
            btnSerial.ImageTransparentColor = Color.Magenta;
            btnSerial.Name = StringTable.Get(1121010094 >> 3 ^ 138968079);
            btnSerial.Size = new Size(69, 66);
            btnSerial.Text = StringTable.Get(-1695134223 ^ -1696327295);
            btnSerial.TextImageRelation = TextImageRelation.ImageAboveText;
            btnSerial.ToolTipText = StringTable.Get(1745883330 << 5 ^ 34622666);
            btnSerial.Click += btnSerial_Click;
            // 
            // btnBarcode
            // 
            btnBarcode.Image = LorreRix.Properties.Resources.FolderEdit_48;
            btnBarcode.ImageScaling = ToolStripItemImageScaling.None;
            btnBarcode.ImageTransparentColor = Color.Magenta;
            btnBarcode.Name = StringTable.Get(1326547134 ^ 1325651058);
            btnBarcode.Size = new Size(61, 66);
            btnBarcode.Text = StringTable.Get(1558912090 ^ 1559841118);
            btnBarcode.TextImageRelation = TextImageRelation.ImageAboveText;
            btnBarcode.ToolTipText = StringTable.Get(-418823352 ^ -417655210);
            btnBarcode.Click += tBarcode_Click;
            // 
            // btnExcel
            // 
            btnExcel.Image = LorreRix.Properties.Resources.FolderExcel_48;
            btnExcel.ImageScaling = ToolStripItemImageScaling.None;
            btnExcel.ImageTransparentColor = Color.Magenta;
            btnExcel.Name = StringTable.Get(-1837229794 ^ -1837651660);
            btnExcel.Size = new Size(77, 66);
            btnExcel.Text = StringTable.Get(unchecked(-64326699 - -1380052949) ^ 1315641396);
            btnExcel.TextImageRelation = TextImageRelation.ImageAboveText;
            btnExcel.ToolTipText = StringTable.Get(1396272837 ^ 1395711635);
            btnExcel.Click += btnExcel_Click;
            // 
            // btnPrint
            // 
            btnPrint.Image = LorreRix.Properties.Resources.FolderPrint_48;
            btnPrint.ImageScaling = ToolStripItemImageScaling.None;
            btnPrint.ImageTransparentColor = Color.Magenta;
            btnPrint.Name = StringTable.Get(-1695134223 ^ -1694510423);
            btnPrint.Size = new Size(54, 66);
            btnPrint.Text = StringTable.Get(760530101 ^ 759599573);
            btnPrint.TextImageRelation = TextImageRelation.ImageAboveText;
            btnPrint.ToolTipText = StringTable.Get(259291438 ^ 258354266);
            btnPrint.Click += tPrint_Click;
            // 
            // btnShowPrice
            // 
            btnShowPrice.Enabled = false;
            btnShowPrice.Image = LorreRix.Properties.Resources.FolderInfo_48;
            btnShowPrice.ImageScaling = ToolStripItemImageScaling.None;
            btnShowPrice.ImageTransparentColor = Color.Magenta;
            btnShowPrice.Name = StringTable.Get(-1713910655 ^ -1715103427);
            btnShowPrice.Size = new Size(91, 66);
            btnShowPrice.Text = StringTable.Get(-1523400581 ^ -1524591203);
            btnShowPrice.TextImageRelation = TextImageRelation.ImageAboveText;
            btnShowPrice.ToolTipText = StringTable.Get(-585572937 << 1 ^ -1172050582);
            btnShowPrice.Click += btnShowPrice_Click;
            // 
            // btnProfitReport
            // 
            btnProfitReport.Enabled = false;
            btnProfitReport.Image = LorreRix.Properties.Resources.FolderReport_48;
            btnProfitReport.ImageScaling = ToolStripItemImageScaling.None;
            btnProfitReport.ImageTransparentColor = Color.Magenta;
            btnProfitReport.Name = StringTable.Get(401230631 >> 2 ^ 99140745);
            btnProfitReport.Size = new Size(66, 66);
            btnProfitReport.Text = StringTable.Get(-1713910655 ^ -1714978253);
            btnProfitReport.TextImageRelation = TextImageRelation.ImageAboveText;
            btnProfitReport.ToolTipText = StringTable.Get(1326547134 ^ 1325651652);
            btnProfitReport.Click += btnProfitReport_Click;
            // 
            // btnFullReport
            // 
            btnFullReport.Enabled = false;
            btnFullReport.Image = LorreRix.Properties.Resources.FolderReport_48;
            btnFullReport.ImageScaling = ToolStripItemImageScaling.None;
            btnFullReport.ImageTransparentColor = Color.Magenta;
            btnFullReport.Name = StringTable.Get(-1523400581 ^ -1524590903);
            btnFullReport.Size = new Size(64, 66);
            btnFullReport.Text = StringTable.Get(900815776 ^ 1655684855 ^ 1460450233);
            btnFullReport.TextImageRelation = TextImageRelation.ImageAboveText;
            btnFullReport.ToolTipText = StringTable.Get(-1148241575 ^ -1147310499);
            btnFullReport.Click += btnFullReport_Click;
            // 
            // statusStripList
            // 
            statusStripList.Font = new Font(StringTable.Get(1394004284 ^ 1394004564), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            statusStripList.Items.AddRange(new ToolStripItem[] {lblCountCaption, lblCount});
            statusStripList.Location = new Point(0, 424);
            statusStripList.Name = StringTable.Get(unchecked(992755728 - 2124515157) ^ -1131750541);
            statusStripList.Size = new Size(1012, 22);
            statusStripList.TabIndex = 3;
            statusStripList.Text = StringTable.Get(-2100402343 ^ -2100427631);
            // 
            // lblCountCaption
            // 
            lblCountCaption.Name = StringTable.Get(11050499 ^ 11011323);
            lblCountCaption.Size = new Size(77, 17);
            lblCountCaption.Text = StringTable.Get(-5283729 ^ -5836521);
            // 
            // lblCount
            // 
            lblCount.Name = StringTable.Get(1745883330 << 5 ^ 33719092);
            lblCount.Size = new Size(0, 17);
            // 
            // ProductListForm
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1246, 446);
            Controls.Add(splitContainer);
            Icon = (Icon) resources.GetObject(StringTable.Get(401230631 >> 2 ^ 100273251));
            KeyPreview = true;
            Name = StringTable.Get(-5283729 ^ -5424359);
            Text = StringTable.Get(-2133133741 ^ -2133218179);
            Load += ProductListForm_Load;
            KeyDown += ProductListForm_KeyDown;
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel1.PerformLayout();
            splitContainer.Panel2.ResumeLayout(false);
            splitContainer.Panel2.PerformLayout();
            splitContainer.ResumeLayout(false);
            toolStripTree.ResumeLayout(false);
            toolStripTree.PerformLayout();
            statusStripTree.ResumeLayout(false);
            statusStripTree.PerformLayout();
            toolStripSearch.ResumeLayout(false);
            toolStripSearch.PerformLayout();
            toolStripMain.ResumeLayout(false);
            toolStripMain.PerformLayout();
            statusStripList.ResumeLayout(false);
            statusStripList.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
