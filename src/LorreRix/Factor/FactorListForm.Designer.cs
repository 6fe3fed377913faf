using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using LorreRix.Properties;
using Microsoft.Win32;
using LorreRix.Factor;
using ValdaLor;
using ValdaLor.Forms;

namespace LorreRix.Factor
{
    public partial class FactorListForm : LocalForm
    {
        /// <summary>
        /// Builds the toolbars, status bar and invoice list. The list is added first so its Fill
        /// docking takes only the space the strips leave; KeyPreview sends keys to
        /// HandleShortcutKeys first.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FactorListForm));
            factorListView = new ListView();
            typeColumn = new ColumnHeader();
            numberColumn = new ColumnHeader();
            customerColumn = new ColumnHeader();
            totalColumn = new ColumnHeader();
            codeColumn = new ColumnHeader();
            amountColumn = new ColumnHeader();
            dueDateColumn = new ColumnHeader();
            noteColumn = new ColumnHeader();
            warehouseColumn = new ColumnHeader();
            dateColumn = new ColumnHeader();
            timeColumn = new ColumnHeader();
            taxColumn = new ColumnHeader();
            statusColumn = new ColumnHeader();
            paidColumn = new ColumnHeader();
            sellerColumn = new ColumnHeader();
            iconImages = new ImageList(components);
            statusStrip = new StatusStrip();
            recordCountLabel = new ToolStripStatusLabel();
            spacerStatusLabel = new ToolStripStatusLabel();
            totalCountLabel = new ToolStripStatusLabel();
            TotalAmountLabel = new ToolStripStatusLabel();
            toolStrip = new ToolStrip();
            searchLabel = new ToolStripLabel();
            SearchBox = new ToolStripTextBox();
            refreshButton = new ToolStripButton();
            SearchCountLabel = new ToolStripLabel();
            filterComboBox = new ToolStripComboBox();
            dateLabel = new ToolStripLabel();
            FromDatePicker = new ToolStripEasyDateTime();
            fromDateLabel = new ToolStripLabel();
            ToDatePicker = new ToolStripEasyDateTime();
            toDateLabel = new ToolStripLabel();
            sortComboBox = new ToolStripComboBox();
            searchButton = new ToolStripButton();
            toggleFilterButton = new ToolStripButton();
            archiveButton = new ToolStripButton();
            closeButton = new ToolStripButton();
            NextPageButton = new ToolStripButton();
            mainToolStrip = new ToolStrip();
            printButton = new ToolStripButton();
            PreviousPageButton = new ToolStripButton();
            FirstPageButton = new ToolStripButton();
            MoveFirstButton = new ToolStripButton();
            MovePreviousButton = new ToolStripButton();
            ExportButton = new ToolStripButton();
            EditButton = new ToolStripButton();
            DeleteAllButton = new ToolStripButton();
            PrintButton = new ToolStripButton();
            ReloadButton = new ToolStripButton();
            ViewButton = new ToolStripButton();
            viewButton = new ToolStripButton();
            printListButton = new ToolStripButton();
            CopyButton = new ToolStripButton();
            ArchiveButton = new ToolStripButton();
            statusStrip.SuspendLayout();
            toolStrip.SuspendLayout();
            mainToolStrip.SuspendLayout();
            SuspendLayout();
            // 
            // factorListView
            // 
            factorListView.Columns.AddRange(new ColumnHeader[] { typeColumn, numberColumn, customerColumn, totalColumn, codeColumn, amountColumn, dueDateColumn, noteColumn, warehouseColumn, dateColumn, timeColumn, taxColumn, statusColumn, paidColumn, sellerColumn });
            factorListView.Dock = DockStyle.Fill;
            factorListView.FullRowSelect = true;
            factorListView.GridLines = true;
            factorListView.HideSelection = false;
            factorListView.Location = new Point(0, 94);
            factorListView.Name = Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685583365);
            factorListView.RightToLeftLayout = true;
            factorListView.Size = new Size(1247, 267);
            factorListView.SmallImageList = iconImages;
            factorListView.TabIndex = 7;
            factorListView.UseCompatibleStateImageBehavior = false;
            factorListView.View = View.Details;
            factorListView.ColumnClick += new ColumnClickEventHandler(SortListByColumn);
            factorListView.SelectedIndexChanged += new EventHandler(UpdateToolbarState);
            factorListView.DoubleClick += new EventHandler(EditFactor);
            // 
            // columns
            // 
            typeColumn.Text = "";
            typeColumn.Width = 24;
            numberColumn.Text = Strings.StringTable.aoCfdEPgSSX(-455690993 ^ -455746077);
            customerColumn.Text = Strings.StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -892024404);
            customerColumn.Width = 90;
            totalColumn.Text = Strings.StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 45637461);
            totalColumn.Width = 100;
            codeColumn.Text = Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140127365);
            codeColumn.Width = 90;
            amountColumn.Text = Strings.StringTable.aoCfdEPgSSX(-1837229794 ^ -1838018708);
            amountColumn.Width = 100;
            dueDateColumn.Text = Strings.StringTable.aoCfdEPgSSX(unchecked(1761608187 + -1480506042) ^ 281421097);
            dueDateColumn.Width = 100;
            noteColumn.Text = Strings.StringTable.aoCfdEPgSSX(unchecked(1481348200 + 1535474528) ^ -1277355712);
            noteColumn.Width = 100;
            warehouseColumn.Text = Strings.StringTable.aoCfdEPgSSX(-378817279 ^ -379083869);
            warehouseColumn.Width = 100;
            dateColumn.Text = Strings.StringTable.aoCfdEPgSSX(-2086315937 ^ -2086313803);
            dateColumn.Width = 100;
            timeColumn.Text = Strings.StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -891744382);
            timeColumn.Width = 100;
            taxColumn.Text = Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815108618);
            taxColumn.Width = 110;
            statusColumn.Text = Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84290831);
            statusColumn.Width = 100;
            paidColumn.Text = Strings.StringTable.aoCfdEPgSSX(-1313072966 ^ -1312853986);
            paidColumn.Width = 100;
            sellerColumn.Text = Strings.StringTable.aoCfdEPgSSX(-1260522911 ^ -1260932923);
            // 
            // iconImages
            // 
            iconImages.ColorDepth = ColorDepth.Depth32Bit;
            iconImages.ImageSize = new Size(16, 16);
            iconImages.TransparentColor = Color.Transparent;
            // 
            // statusStrip
            // 
            statusStrip.Font = new Font(Strings.StringTable.aoCfdEPgSSX(-1917668705 ^ -1917668873), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            statusStrip.Items.AddRange(new ToolStripItem[] { recordCountLabel, spacerStatusLabel, totalCountLabel, TotalAmountLabel });
            statusStrip.Location = new Point(0, 361);
            statusStrip.Name = Strings.StringTable.aoCfdEPgSSX(unchecked(-1740300855 - 379479391) ^ -2119771230);
            statusStrip.Size = new Size(1247, 22);
            statusStrip.TabIndex = 5;
            statusStrip.Text = Strings.StringTable.aoCfdEPgSSX(394593515 << 1 ^ 789211678);
            // 
            // recordCountLabel
            // 
            recordCountLabel.Name = Strings.StringTable.aoCfdEPgSSX(-1400121827 ^ -1400156955);
            recordCountLabel.Size = new Size(77, 17);
            recordCountLabel.Text = Strings.StringTable.aoCfdEPgSSX(925632844 ^ 925210676);
            // 
            // spacerStatusLabel
            // 
            spacerStatusLabel.Name = Strings.StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553795675);
            spacerStatusLabel.Size = new Size(0, 17);
            // 
            // totalCountLabel
            // 
            totalCountLabel.Name = Strings.StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188766029);
            totalCountLabel.Size = new Size(12, 17);
            totalCountLabel.Text = Strings.StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277220074);
            // 
            // TotalAmountLabel
            // 
            TotalAmountLabel.Name = Strings.StringTable.aoCfdEPgSSX(~-977369140 ^ 978556329);
            TotalAmountLabel.Size = new Size(52, 17);
            TotalAmountLabel.Text = Strings.StringTable.aoCfdEPgSSX(-255955149 ^ -257129831);
            // 
            // toolStrip
            // 
            toolStrip.Font = new Font(Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84232345), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            toolStrip.Items.AddRange(new ToolStripItem[] { searchLabel, SearchBox, refreshButton, SearchCountLabel, filterComboBox, dateLabel, FromDatePicker, fromDateLabel, ToDatePicker, toDateLabel, sortComboBox, searchButton, toggleFilterButton, archiveButton, closeButton, NextPageButton });
            toolStrip.Location = new Point(0, 69);
            toolStrip.Name = Strings.StringTable.aoCfdEPgSSX(-1148241575 ^ -1148802085);
            toolStrip.Size = new Size(1247, 25);
            toolStrip.TabIndex = 8;
            toolStrip.Text = Strings.StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -570221168);
            // 
            // searchLabel
            // 
            searchLabel.Font = new Font(Strings.StringTable.aoCfdEPgSSX(-1386716213 << 6 ^ 1444475304), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            searchLabel.Name = Strings.StringTable.aoCfdEPgSSX(unchecked(-1907073921 + -2048508688) ^ 338889717);
            searchLabel.Size = new Size(49, 22);
            searchLabel.Text = Strings.StringTable.aoCfdEPgSSX(~-977369140 ^ 977281187);
            // 
            // SearchBox
            // 
            SearchBox.BorderStyle = BorderStyle.FixedSingle;
            SearchBox.Font = new Font(Strings.StringTable.aoCfdEPgSSX(-255955149 ^ -255955877), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            SearchBox.Name = Strings.StringTable.aoCfdEPgSSX(1396272837 ^ 1395719289);
            SearchBox.Size = new Size(100, 25);
            SearchBox.TextChanged += new EventHandler(ReloadIfUnderLimit);
            // 
            // refreshButton
            // 
            refreshButton.Image = Resources.Search_16;
            refreshButton.ImageTransparentColor = Color.Magenta;
            refreshButton.Name = Strings.StringTable.aoCfdEPgSSX(394593515 << 1 ^ 788764212);
            refreshButton.Size = new Size(65, 22);
            refreshButton.Text = Strings.StringTable.aoCfdEPgSSX(-1400121827 ^ -1400747575);
            refreshButton.Visible = false;
            refreshButton.Click += new EventHandler(OnRefreshClick);
            // 
            // SearchCountLabel
            // 
            SearchCountLabel.Name = Strings.StringTable.aoCfdEPgSSX(402901998 ^ 403330070);
            SearchCountLabel.Size = new Size(20, 22);
            SearchCountLabel.Text = Strings.StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1431397386);
            SearchCountLabel.Visible = false;
            // 
            // filterComboBox
            // 
            filterComboBox.AutoSize = false;
            filterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            filterComboBox.FlatStyle = FlatStyle.Standard;
            filterComboBox.Font = new Font(Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079951493), 9f);
            filterComboBox.Items.AddRange(new object[] { Strings.StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1184997637), Strings.StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1151314914), Strings.StringTable.aoCfdEPgSSX(1394004284 ^ 1394381794) });
            filterComboBox.Name = Strings.StringTable.aoCfdEPgSSX(428958990 ^ 429598712);
            filterComboBox.Size = new Size(80, 22);
            // 
            // dateLabel
            // 
            dateLabel.Name = Strings.StringTable.aoCfdEPgSSX(310633201 ^ 311050985);
            dateLabel.Size = new Size(44, 22);
            dateLabel.Text = Strings.StringTable.aoCfdEPgSSX(unchecked(2060864798 + -2002766996) ^ 58663088);
            // 
            // FromDatePicker
            // 
            FromDatePicker.BackColor = SystemColors.Window;
            FromDatePicker.CalendarRightToLeft = RightToLeft.Yes;
            FromDatePicker.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            FromDatePicker.Font = new Font(Strings.StringTable.aoCfdEPgSSX(~1747317020 ^ -1747317365), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FromDatePicker.ForeColor = SystemColors.WindowText;
            FromDatePicker.Name = Strings.StringTable.aoCfdEPgSSX(1543867839 ^ 1544302043);
            FromDatePicker.RightToLeft = RightToLeft.No;
            FromDatePicker.Size = new Size(100, 22);
            FromDatePicker.UsePersianFormat = true;
            // 
            // fromDateLabel
            // 
            fromDateLabel.Name = Strings.StringTable.aoCfdEPgSSX(352596642 ^ 353211102);
            fromDateLabel.Size = new Size(44, 22);
            fromDateLabel.Text = Strings.StringTable.aoCfdEPgSSX(-1713910655 ^ -1713476577);
            // 
            // ToDatePicker
            // 
            ToDatePicker.BackColor = SystemColors.Window;
            ToDatePicker.CalendarRightToLeft = RightToLeft.Yes;
            ToDatePicker.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            ToDatePicker.Font = new Font(Strings.StringTable.aoCfdEPgSSX(-1974471774 ^ -1974472502), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ToDatePicker.ForeColor = SystemColors.WindowText;
            ToDatePicker.Name = Strings.StringTable.aoCfdEPgSSX(402901998 ^ 403335974);
            ToDatePicker.RightToLeft = RightToLeft.No;
            ToDatePicker.Size = new Size(100, 22);
            ToDatePicker.UsePersianFormat = true;
            // 
            // toDateLabel
            // 
            toDateLabel.Name = Strings.StringTable.aoCfdEPgSSX(-43166158 ^ -43714834);
            toDateLabel.Size = new Size(61, 22);
            toDateLabel.Text = Strings.StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1160638918);
            // 
            // sortComboBox
            // 
            sortComboBox.AutoSize = false;
            sortComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            sortComboBox.FlatStyle = FlatStyle.Standard;
            sortComboBox.Font = new Font(Strings.StringTable.aoCfdEPgSSX(402901998 ^ 402901126), 9f);
            sortComboBox.Items.AddRange(new object[] { Strings.StringTable.aoCfdEPgSSX(-1465365746 ^ -1465783746), Strings.StringTable.aoCfdEPgSSX(-43166158 ^ -43714702), Strings.StringTable.aoCfdEPgSSX(1726716696 ^ 1726102092), Strings.StringTable.aoCfdEPgSSX(-(-312381408) ^ 311897738), Strings.StringTable.aoCfdEPgSSX(-2100402343 ^ -2100836825), Strings.StringTable.aoCfdEPgSSX(-1740300855 - 379479391 ^ -2119231430), Strings.StringTable.aoCfdEPgSSX(-158507743 ^ -159056491), Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542456886) });
            sortComboBox.Name = Strings.StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 99824483);
            sortComboBox.Size = new Size(80, 22);
            sortComboBox.SelectedIndexChanged += new EventHandler(ApplyDateRange);
            // 
            // searchButton
            // 
            searchButton.Image = Resources.Refresh_16;
            searchButton.ImageTransparentColor = Color.Magenta;
            searchButton.Name = Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834521385);
            searchButton.Size = new Size(91, 22);
            searchButton.Text = Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -514869405);
            searchButton.ToolTipText = Strings.StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277701220);
            searchButton.Click += new EventHandler(ClearSearchAndReload);
            // 
            // toggleFilterButton
            // 
            toggleFilterButton.Alignment = ToolStripItemAlignment.Right;
            toggleFilterButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toggleFilterButton.Image = Resources.up_1_16;
            toggleFilterButton.ImageScaling = ToolStripItemImageScaling.None;
            toggleFilterButton.ImageTransparentColor = Color.Magenta;
            toggleFilterButton.Name = Strings.StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 2545734);
            toggleFilterButton.Size = new Size(23, 22);
            toggleFilterButton.Click += new EventHandler(ToggleFilterPanel);
            // 
            // archiveButton
            // 
            archiveButton.Alignment = ToolStripItemAlignment.Right;
            archiveButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            archiveButton.Image = Resources.Resize_16;
            archiveButton.ImageScaling = ToolStripItemImageScaling.None;
            archiveButton.ImageTransparentColor = Color.Magenta;
            archiveButton.Name = Strings.StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1727419861);
            archiveButton.Size = new Size(23, 22);
            archiveButton.Text = Strings.StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -391177416);
            archiveButton.Click += new EventHandler(OnAutoSizeClick);
            // 
            // closeButton
            // 
            closeButton.Alignment = ToolStripItemAlignment.Right;
            closeButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            closeButton.Image = Resources.Settings_16;
            closeButton.ImageScaling = ToolStripItemImageScaling.None;
            closeButton.ImageTransparentColor = Color.Magenta;
            closeButton.Name = Strings.StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -456580680);
            closeButton.Size = new Size(23, 22);
            closeButton.Text = Strings.StringTable.aoCfdEPgSSX(66220083 ^ 65020735);
            closeButton.Click += new EventHandler(OnCustomizeColumnsClick);
            // 
            // NextPageButton
            // 
            NextPageButton.Alignment = ToolStripItemAlignment.Right;
            NextPageButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            NextPageButton.Enabled = false;
            NextPageButton.Image = Resources.Star_16;
            NextPageButton.ImageScaling = ToolStripItemImageScaling.None;
            NextPageButton.ImageTransparentColor = Color.Magenta;
            NextPageButton.Name = Strings.StringTable.aoCfdEPgSSX(-653010601 ^ -652633505);
            NextPageButton.Size = new Size(23, 22);
            NextPageButton.Text = Strings.StringTable.aoCfdEPgSSX(-1148241575 ^ -1148880277);
            NextPageButton.Click += new EventHandler(OnToggleMarkClick);
            // 
            // mainToolStrip
            // 
            mainToolStrip.Font = new Font(Strings.StringTable.aoCfdEPgSSX(-1369901769 ^ -1369901473), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            mainToolStrip.ImageScalingSize = new Size(48, 48);
            mainToolStrip.Items.AddRange(new ToolStripItem[] { printButton, PreviousPageButton, FirstPageButton, MoveFirstButton, MovePreviousButton, ExportButton, EditButton, DeleteAllButton, PrintButton, ReloadButton, ViewButton, viewButton, printListButton, CopyButton, ArchiveButton });
            mainToolStrip.Location = new Point(0, 0);
            mainToolStrip.Name = Strings.StringTable.aoCfdEPgSSX(11050499 ^ 11024325);
            mainToolStrip.Size = new Size(1247, 69);
            mainToolStrip.TabIndex = 6;
            mainToolStrip.Text = Strings.StringTable.aoCfdEPgSSX(unchecked(-(750475257)) ^ -750517823);
            // 
            // printButton
            // 
            printButton.Image = Resources.FolderAdd_48;
            printButton.ImageScaling = ToolStripItemImageScaling.None;
            printButton.ImageTransparentColor = Color.Magenta;
            printButton.Name = Strings.StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 44420573);
            printButton.Size = new Size(52, 66);
            printButton.Text = Strings.StringTable.aoCfdEPgSSX(1731653178 ^ 1732224032);
            printButton.TextImageRelation = TextImageRelation.ImageAboveText;
            printButton.ToolTipText = Strings.StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -891668206);
            printButton.Click += new EventHandler(AddFactor);
            // 
            // PreviousPageButton
            // 
            PreviousPageButton.Enabled = false;
            PreviousPageButton.Image = Resources.FolderEdit_48;
            PreviousPageButton.ImageScaling = ToolStripItemImageScaling.None;
            PreviousPageButton.ImageTransparentColor = Color.Magenta;
            PreviousPageButton.Name = Strings.StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -391177790);
            PreviousPageButton.Size = new Size(52, 66);
            PreviousPageButton.Text = Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834517167);
            PreviousPageButton.TextImageRelation = TextImageRelation.ImageAboveText;
            PreviousPageButton.ToolTipText = Strings.StringTable.aoCfdEPgSSX(-1966815236 ^ -1966254600);
            PreviousPageButton.Click += new EventHandler(EditFactor);
            // 
            // FirstPageButton
            // 
            FirstPageButton.Enabled = false;
            FirstPageButton.Image = Resources.FolderDelete_48;
            FirstPageButton.ImageScaling = ToolStripItemImageScaling.None;
            FirstPageButton.ImageTransparentColor = Color.Magenta;
            FirstPageButton.Name = Strings.StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -570221260);
            FirstPageButton.Size = new Size(52, 66);
            FirstPageButton.Text = Strings.StringTable.aoCfdEPgSSX(-1386716213 << 6 ^ 1444002038);
            FirstPageButton.TextImageRelation = TextImageRelation.ImageAboveText;
            FirstPageButton.ToolTipText = Strings.StringTable.aoCfdEPgSSX(-555002266 ^ -555563982);
            FirstPageButton.Click += new EventHandler(DeleteFactors);
            // 
            // MoveFirstButton
            // 
            MoveFirstButton.Enabled = false;
            MoveFirstButton.Image = Resources.FolderPrint_48;
            MoveFirstButton.ImageScaling = ToolStripItemImageScaling.None;
            MoveFirstButton.ImageTransparentColor = Color.Magenta;
            MoveFirstButton.Name = Strings.StringTable.aoCfdEPgSSX(-455690993 ^ -455281059);
            MoveFirstButton.Size = new Size(52, 66);
            MoveFirstButton.Text = Strings.StringTable.aoCfdEPgSSX(-1369901769 ^ -1370311095);
            MoveFirstButton.TextImageRelation = TextImageRelation.ImageAboveText;
            MoveFirstButton.ToolTipText = Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1544579272);
            MoveFirstButton.Click += new EventHandler(PrintFactor);
            // 
            // MovePreviousButton
            // 
            MovePreviousButton.Enabled = false;
            MovePreviousButton.Image = Resources.FolderFishPrint_48;
            MovePreviousButton.ImageScaling = ToolStripItemImageScaling.None;
            MovePreviousButton.ImageTransparentColor = Color.Magenta;
            MovePreviousButton.Name = Strings.StringTable.aoCfdEPgSSX(unchecked(-(-312381408)) ^ 311741508);
            MovePreviousButton.Size = new Size(72, 66);
            MovePreviousButton.Text = Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378007413);
            MovePreviousButton.TextImageRelation = TextImageRelation.ImageAboveText;
            MovePreviousButton.ToolTipText = Strings.StringTable.aoCfdEPgSSX(unchecked(1481348200 + 1535474528) ^ -1277473736);
            MovePreviousButton.Click += new EventHandler(PrintFactorDetails);
            // 
            // ExportButton
            // 
            ExportButton.Enabled = false;
            ExportButton.Image = Resources.FolderPrintOrange_48;
            ExportButton.ImageScaling = ToolStripItemImageScaling.None;
            ExportButton.ImageTransparentColor = Color.Magenta;
            ExportButton.Name = Strings.StringTable.aoCfdEPgSSX(-5283729 ^ -4512251);
            ExportButton.Size = new Size(78, 66);
            ExportButton.Text = Strings.StringTable.aoCfdEPgSSX(1558912090 ^ 1558913158);
            ExportButton.TextImageRelation = TextImageRelation.ImageAboveText;
            ExportButton.ToolTipText = Strings.StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 99538025);
            ExportButton.Click += new EventHandler(PrintFactor_Click);
            // 
            // EditButton
            // 
            EditButton.Enabled = false;
            EditButton.Image = Resources.FolderPrintGreen_48;
            EditButton.ImageScaling = ToolStripItemImageScaling.None;
            EditButton.ImageTransparentColor = Color.Magenta;
            EditButton.Name = Strings.StringTable.aoCfdEPgSSX(760530101 ^ 759673659);
            EditButton.Size = new Size(60, 66);
            EditButton.Text = Strings.StringTable.aoCfdEPgSSX(unchecked(123939433 - -1607469971) ^ 1730167356);
            EditButton.TextImageRelation = TextImageRelation.ImageAboveText;
            EditButton.ToolTipText = Strings.StringTable.aoCfdEPgSSX(-1713910655 ^ -1715238315);
            EditButton.Click += new EventHandler(PrintDocument_Click);
            // 
            // DeleteAllButton
            // 
            DeleteAllButton.Enabled = false;
            DeleteAllButton.Image = Resources.FolderCopy_48;
            DeleteAllButton.ImageScaling = ToolStripItemImageScaling.None;
            DeleteAllButton.ImageTransparentColor = Color.Magenta;
            DeleteAllButton.Name = Strings.StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 2430062);
            DeleteAllButton.Size = new Size(62, 66);
            DeleteAllButton.Text = Strings.StringTable.aoCfdEPgSSX(153462028 ^ -1924566171 ^ -2073652691);
            DeleteAllButton.TextImageRelation = TextImageRelation.ImageAboveText;
            DeleteAllButton.ToolTipText = Strings.StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -631607913);
            DeleteAllButton.Click += new EventHandler(CopyFactor_Click);
            // 
            // PrintButton
            // 
            PrintButton.Enabled = false;
            PrintButton.Image = Resources.FolderSMS_48;
            PrintButton.ImageScaling = ToolStripItemImageScaling.None;
            PrintButton.ImageTransparentColor = Color.Magenta;
            PrintButton.Name = Strings.StringTable.aoCfdEPgSSX(423652133 ^ 424342913);
            PrintButton.Size = new Size(75, 66);
            PrintButton.Text = Strings.StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 3055969);
            PrintButton.TextImageRelation = TextImageRelation.ImageAboveText;
            PrintButton.ToolTipText = Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1452227597);
            PrintButton.Click += new EventHandler(SendSms_Click);
            // 
            // ReloadButton
            // 
            ReloadButton.Enabled = false;
            ReloadButton.Image = Resources.FolderUp_48;
            ReloadButton.ImageScaling = ToolStripItemImageScaling.None;
            ReloadButton.ImageTransparentColor = Color.Magenta;
            ReloadButton.Name = Strings.StringTable.aoCfdEPgSSX(-1506628674 ^ -1507398330);
            ReloadButton.Size = new Size(103, 66);
            ReloadButton.Text = Strings.StringTable.aoCfdEPgSSX(unchecked(-1636716596 + -36905036) ^ -1674261720);
            ReloadButton.TextImageRelation = TextImageRelation.ImageAboveText;
            ReloadButton.ToolTipText = Strings.StringTable.aoCfdEPgSSX(-1148241575 ^ -1148879475);
            ReloadButton.Click += new EventHandler(CreateStoreDocument_Click);
            // 
            // ViewButton
            // 
            ViewButton.Enabled = false;
            ViewButton.Image = Resources.FolderUp_48;
            ViewButton.ImageScaling = ToolStripItemImageScaling.None;
            ViewButton.ImageTransparentColor = Color.Magenta;
            ViewButton.Name = Strings.StringTable.aoCfdEPgSSX(-222813465 ^ -223582763);
            ViewButton.Size = new Size(83, 66);
            ViewButton.Text = Strings.StringTable.aoCfdEPgSSX(175533786 ^ 174205374);
            ViewButton.TextImageRelation = TextImageRelation.ImageAboveText;
            ViewButton.ToolTipText = Strings.StringTable.aoCfdEPgSSX(~416100451 ^ -416905190);
            ViewButton.Click += new EventHandler(ApproveFactor_Click);
            // 
            // viewButton
            // 
            viewButton.Image = Resources.FolderSettings_48;
            viewButton.ImageScaling = ToolStripItemImageScaling.None;
            viewButton.ImageTransparentColor = Color.Magenta;
            viewButton.Name = Strings.StringTable.aoCfdEPgSSX(unchecked(1481348200 + 1535474528) ^ -1277474086);
            viewButton.Size = new Size(77, 66);
            viewButton.Text = Strings.StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420245609);
            viewButton.TextImageRelation = TextImageRelation.ImageAboveText;
            viewButton.ToolTipText = Strings.StringTable.aoCfdEPgSSX(2075488206 ^ 2076125842);
            viewButton.Click += new EventHandler(OpenPrintSettings);
            // 
            // printListButton
            // 
            printListButton.Enabled = false;
            printListButton.Image = Resources.FolderPrintGreen_48;
            printListButton.ImageScaling = ToolStripItemImageScaling.None;
            printListButton.ImageTransparentColor = Color.Magenta;
            printListButton.Name = Strings.StringTable.aoCfdEPgSSX(-2135152149 ^ -2135509229);
            printListButton.Size = new Size(94, 66);
            printListButton.Text = Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542507670);
            printListButton.TextImageRelation = TextImageRelation.ImageAboveText;
            printListButton.ToolTipText = Strings.StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420288127);
            printListButton.Click += new EventHandler(OnPrintClick);
            // 
            // CopyButton
            // 
            CopyButton.Enabled = false;
            CopyButton.Image = Resources.FolderUp_48;
            CopyButton.ImageScaling = ToolStripItemImageScaling.None;
            CopyButton.ImageTransparentColor = Color.Magenta;
            CopyButton.Name = Strings.StringTable.aoCfdEPgSSX(-1980055168 ^ -1980856774);
            CopyButton.Size = new Size(58, 66);
            CopyButton.Text = Strings.StringTable.aoCfdEPgSSX(-555002266 ^ -554910312);
            CopyButton.TextImageRelation = TextImageRelation.ImageAboveText;
            CopyButton.ToolTipText = Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 139358171);
            CopyButton.Click += new EventHandler(OnOpenFinancialClick);
            // 
            // ArchiveButton
            // 
            ArchiveButton.Enabled = false;
            ArchiveButton.Image = Resources.FolderReport_48;
            ArchiveButton.ImageScaling = ToolStripItemImageScaling.None;
            ArchiveButton.ImageTransparentColor = Color.Magenta;
            ArchiveButton.Name = Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1544060176);
            ArchiveButton.Size = new Size(66, 66);
            ArchiveButton.Text = Strings.StringTable.aoCfdEPgSSX(-2086315937 ^ -2085284115);
            ArchiveButton.TextImageRelation = TextImageRelation.ImageAboveText;
            ArchiveButton.ToolTipText = Strings.StringTable.aoCfdEPgSSX(unchecked(1942411925 + -280641164) ^ 1662962291);
            ArchiveButton.Click += new EventHandler(OnProfitReportClick);
            // 
            // FactorListForm
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1247, 383);
            Controls.Add(factorListView);
            Controls.Add(statusStrip);
            Controls.Add(toolStrip);
            Controls.Add(mainToolStrip);
            Icon = (Icon)resources.GetObject(Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216267786));
            KeyPreview = true;
            Name = Strings.StringTable.aoCfdEPgSSX(1396680984 ^ 1395384590);
            Text = Strings.StringTable.aoCfdEPgSSX(423652133 ^ 423880933);
            Load += new EventHandler(FactorListForm_Load);
            KeyDown += new KeyEventHandler(HandleShortcutKeys);
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            mainToolStrip.ResumeLayout(false);
            mainToolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
