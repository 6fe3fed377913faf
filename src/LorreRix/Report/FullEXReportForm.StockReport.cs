/*
 * Handlers for a stock-movement report form: the Excel and PDF export buttons, a period preset
 * that fills the date pickers, visibility toggles for the search mode, side panel and view mode,
 * and BuildReport2, which turns the filter controls into SQL fragments and runs them over the
 * shared OleDb connection. BuildReport2 refills the CheckedItemNames and ReportRows fields and
 * writes HTML into ReportBrowser. Both exports check that the browser holds a report before
 * acting, so a report must be built first. Each row gets seventeen values in a fixed order, ending
 * with In, Out and running balance. Those values and the sum row assume ColumnsList lists its
 * items in that same order.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Common;
using LorreRix.Properties;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Formatters;
using PrintLayout;

namespace LorreRix.Report {
    public partial class FullEXReportForm : LocalForm {
        /// <summary>
        /// Needs both a rendered report and at least one chosen column, else an error box.
        /// Utils.ExportExcel gets the headers and rows kept from the last build, not the HTML.
        /// </summary>
        private void ExportExcelClick(object sender, EventArgs e) {
            if (ReportBrowser.DocumentText == ""
                || CheckedItemNames.Count == 0) {
                MessageBoxFa.Show(Resources.OpenReport_No_report_to_print, Resources.PrintPreview_Error, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            if (ExcelSaveDialog.ShowDialog() == DialogResult.OK) {
                Utils.ExportExcel(ExcelSaveDialog.FileName, CheckedItemNames, ReportRows);
            }
        }

        /// <summary>
        /// Only checks that the browser holds a report. Unlike the Excel export, it does not look
        /// at the column list, since the browser itself is handed to Utils.ExportPdf.
        /// </summary>
        private void ExportPdfClick(object sender, EventArgs e) {
            if (ReportBrowser.DocumentText == "") {
                MessageBoxFa.Show(Resources.OpenReport_No_report_to_print, Resources.PrintPreview_Error, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            Utils.ExportPdf(ReportBrowser);

        }

        /// <summary>
        /// Index 0 leaves the pickers untouched. Any other index lets Utils.SetDates overwrite both
        /// dates, which start from today, before they are copied into the pickers.
        /// </summary>
        private void PeriodPresetChanged(object sender, EventArgs e) {
            if (PeriodPresetBox.SelectedIndex > 0) {
                DateTime? startDate = DateTime.Today;
                DateTime? endDate = DateTime.Today;
                Utils.SetDates(PeriodPresetBox.SelectedIndex, ref startDate, ref endDate);

                StartDatePicker.Value = startDate;
                EndDatePicker.Value = endDate;
            }
        }

        /// <summary>
        /// Exactly one of the three search inputs stays visible: index 0 shows AccountBox, index 1
        /// SearchCodeBox and any other index the free-text box. BuildReport2 branches on
        /// SearchModeBox with the same indexes.
        /// </summary>
        private void SearchModeChanged(object sender, EventArgs e) {
            if (SearchModeBox.SelectedIndex == 0) {
                AccountBox.Visible = true;
                SearchCodeBox.Visible = SearchTextBox.Visible = false;
            }
            else if (SearchModeBox.SelectedIndex == 1) {
                SearchCodeBox.Visible = true;
                AccountBox.Visible = SearchTextBox.Visible = false;
            }
            else {
                SearchTextBox.Visible = true;
                AccountBox.Visible = SearchCodeBox.Visible = false;
            }
        }

        /// <summary>
        /// Collapsing and hiding the left panel go together, and the button arrow is swapped to
        /// show the direction the next click will move.
        /// </summary>
        private void TogglePanelClick(object sender, EventArgs e) {
            if (MainSplitter.Panel1Collapsed) {
                MainSplitter.Panel1Collapsed = false;
                MainSplitter.Panel1.Show();
                TogglePanelButton.Image = Resources.Right_1_16;
            }
            else {
                MainSplitter.Panel1Collapsed = true;
                MainSplitter.Panel1.Hide();
                TogglePanelButton.Image = Resources.Left_1_16;
            }
        }

        /// <summary>
        /// Index 0 shows the filter group with ColumnsCheckedList. Other indexes show ColumnsGroup
        /// with ColumnsList, the list BuildReport2 reads for its columns.
        /// </summary>
        private void ViewModeChanged(object sender, EventArgs e) {
            if (ViewModeBox.SelectedIndex == 0) {
                FilterGroup.Visible = ColumnsCheckedList.Visible = true;
                ColumnsGroup.Visible = ColumnsList.Visible = false;
            }
            else {
                FilterGroup.Visible = ColumnsCheckedList.Visible = false;
                ColumnsGroup.Visible = ColumnsList.Visible = true;
            }
        }

        /// <summary>
        /// Nothing is built unless at least one ColumnsList item is checked. Each filter control
        /// adds an " AND ..." fragment for the SQL and a comma-led label for the report title. An
        /// optional opening-balance query then seeds the running balance. The main query's rows are
        /// reduced to the checked columns and rendered as an HTML table.
        /// </summary>
        private void BuildReport2() {
            Int32 count = ColumnsList.CheckedItems.Count;
            if (count != 0) {
                DateTime? date = StartDatePicker.Value;
                DateTime? date2 = EndDatePicker.Value;
                // New lists replace the previous build's, so the Excel export always sees the
                // latest report.
                CheckedItemNames = new List<string>();
                ReportRows = new List<string[]>();

                // ModeComboBox index 1 tells the formatter to leave out its header and footer.
                Boolean hederFooter = true;
                if (ModeComboBox.SelectedIndex == 1)
                    hederFooter = false;
                String productCondition = "";
                String productReportName = "";

                // In each filter block, index 0 means no filter. A failed cast of the selected
                // item is swallowed and leaves the fragment empty, so that filter is dropped and
                // the report still runs.
                try {
                    if (CompanyBox.SelectedIndex > 0) {
                        var tmp = (CompanyItem)CompanyBox.SelectedItem;
                        productCondition += " AND Product.ID=" + tmp.Key + "";
                        productReportName += ",کالا : " + tmp.Text;
                    }
                }
                catch {
                }
                String productGroupCondition = "";
                String productGroupReportName = "";
                try {
                    if (ClassFilterBox.SelectedIndex > 0) {
                        var tmp = (CompanyItem)ClassFilterBox.SelectedItem;
                        productGroupCondition += " AND ProductGroup.ID=" + tmp.Key + "";
                        productGroupReportName += ",گروه کالا : " + tmp.Text;
                    }
                }
                catch {
                }
                // The same unit id is prepared for several table aliases. Conditions 4 and 5 hold
                // the bare id with no " AND " prefix.
                String productUnitCondition = "";
                String productUnitCondition2 = "";
                String productUnitCondition3 = "";
                String productUnitCondition4 = "";
                String productUnitCondition5 = "";
                String productUnitReportName = "";
                try {
                    if (AccountCombo.SelectedIndex > 0) {
                        var tmp = (LookupItem)AccountCombo.SelectedItem;
                        productUnitCondition += " AND ProductProductUnit.ProductUnitID=" + tmp.Id + "";
                        productUnitCondition2 += " AND Unit.ID=" + tmp.Id + "";
                        productUnitCondition3 += " AND ProductUnit.ID=" + tmp.Id + "";
                        productUnitCondition4 += "" + tmp.Id + "";
                        productUnitCondition5 += "" + tmp.Id;
                        productUnitReportName += ",واحد کالا : " + tmp.Label;
                    }
                }
                catch {
                }
                String unitSubCondition = "";
                String unitSubReportName = "";
                try {
                    // A chosen second-level item wins and filters on SubUnit.ID. Otherwise the
                    // first-level item filters on the parent SubUnit.UnitID.
                    if (LevelOneBox.SelectedIndex > 0) {
                        if (LevelTwoBox.SelectedIndex > 0) {
                            var tmp = (LookupItem)LevelTwoBox.SelectedItem;
                            unitSubCondition += " AND SubUnit.ID=" + tmp.Id + "";
                            unitSubReportName += ",زیر واحد کالا : " + tmp.Label;
                        }
                        else {
                            var tmp = (LookupItem)LevelOneBox.SelectedItem;
                            unitSubCondition += " AND SubUnit.UnitID=" + tmp.Id + "";
                            unitSubReportName += ",واحد کالا : " + tmp.Label;
                        }
                    }
                }
                catch {
                }
                String doclValueCondition = "";
                String docNoCondition2 = "";
                String docNoCondition3 = "";
                String docNoReportName = "";
                // docNo stays 0 in free-text mode or when nothing is selected, and 0 keeps the
                // opening-balance query from running. A failed cast sets -1, which is nonzero and
                // so still lets that query run.
                Int32 docNo = 0;
                if (SearchModeBox.SelectedIndex == 0) {
                    if (AccountBox.SelectedIndex > 0) {
                        docNoReportName += ",انبار : " + AccountBox.Text;
                        try {
                            docNo = ((LookupItem)AccountBox.SelectedItem).Id;
                        }
                        catch {
                            docNo = -1;
                        }
                        doclValueCondition += " AND Doc.StockID=" + docNo + "";
                        docNoCondition2 += " AND ExStock.ID=" + docNo;
                        docNoCondition3 += "" + docNo + "";
                    }
                }
                else if (SearchModeBox.SelectedIndex == 1) {
                    if (SearchCodeBox.SelectedIndex > 0) {
                        docNoReportName += ",نمانده از : " + SearchCodeBox.Text;
                        try {
                            docNo = ((LookupItem)SearchCodeBox.SelectedItem).Id;
                        }
                        catch {
                            docNo = -1;
                        }
                        doclValueCondition += " AND Doc.DelegateID=" + docNo + "";
                        docNoCondition2 += " AND EndExStock.ID=" + docNo;
                        docNoCondition3 += "" + docNo + "";
                    }
                }
                else
                    if (!String.IsNullOrEmpty(SearchTextBox.Text)) {
                        docNoReportName += ",نماینده : " + SearchTextBox.Text.Trim();
                        // Single quotes are doubled so the typed name stays inside the SQL string
                        // literal.
                        doclValueCondition += " AND Doc.Agent='" + SearchTextBox.Text.Trim().Replace("'", "''") + "'";
                    }
                // Every fragment begins with a comma, so the title is a comma-separated run of
                // label/value pairs in the order the filters were read.
                String fullReportName = ",شرکت : " + productReportName + productGroupReportName + productUnitReportName + unitSubReportName + docNoReportName;
                if (date != null)
                    fullReportName += ",از تاریخ : " + DateFormatter.FormatDate(DateFormatter.ToPersianDate(date.Value));
                if (date2 != null)
                    fullReportName += ",تا تاریخ : " + DateFormatter.FormatDate(DateFormatter.ToPersianDate(date2.Value));
                // Label for the opening-balance line. It becomes the start date whenever a start
                // date is set.
                String condName = ",ردیف ها : ";
                if (date != null)
                    condName = ",از تاریخ : " + DateFormatter.FormatDate(DateFormatter.ToPersianDate(date.Value));
                // Sum row slots are label, In, Out and balance. Empty slots mean that column had
                // no total, and a row with all three empty is dropped later.
                String[] titlesSum = new String[] { "جمع", "", "", "" };
                String[] additionalTitles = new String[] { condName, "" };
                // Names are taken in checked order, which matches the left-to-right order of each
                // row copied below.
                foreach (Object title in ColumnsList.CheckedItems) {
                    CheckedItemNames.Add(title.ToString());
                }
                // The connection stays open across both queries and is closed only after the main
                // reader is done.
                Utils.OpenConnection();
                Double countS = 0, qtyI = 0, qtyO = 0;
                String cmdTxt = "";
                OleDbCommand cmd;
                // The opening balance is queried only when a stock or delegate is selected, no
                // product, group or sub-unit filter is set, and IncludeBalanceCheck is ticked.
                if (docNo != 0 && productCondition == "" && productGroupCondition == "" && unitSubCondition == "" && IncludeBalanceCheck.Checked) {
                    Double exrunStock = 0;
                    cmdTxt = " SELECT SUM(ProductStart.Qty) AS Qty FROM ProductStart,ExStock,Year" +
                        " WHERE Year.ExWorkID=ExStock.ExWorkID" +
                         docNoCondition2 +
                         productUnitCondition5 +
                        " AND ExStock.ExWorkID=ProductStart.ExWorkID";
                    // With a start date, more filter fragments are appended and @date is bound
                    // just below. OleDb binds parameters by position, not by name.
                    if (date != null) {
                        cmdTxt = String.Concat(new String[] {
                            cmdTxt, " AND Year.StartDate<=@date OR Year.EndDate<=@date",
                            doclValueCondition, productUnitCondition, "",
                            doclValueCondition, productUnitCondition, "",
                            doclValueCondition, productUnitCondition, "",
                            doclValueCondition, productUnitCondition, "",
                            doclValueCondition, productUnitCondition2, "",
                            doclValueCondition, productUnitCondition3, "",
                            doclValueCondition, productUnitCondition, "",
                            docNoCondition3, productUnitCondition4, "" });
                    }
                    cmdTxt += " AND ProductStart.ExStockID=ExStock.ID";
                    cmd = new OleDbCommand(cmdTxt, DatabaseHelper.Connection);
                    if (date != null) {
                        cmd.Parameters.AddWithValue("@date", date.Value.Date);
                    }
                    // The quantity stays 0 when the reader returns no rows. Otherwise it is parsed
                    // from the field's text.
                    OleDbDataReader DR = cmd.ExecuteReader();
                    if (DR.HasRows) {
                        DR.Read();
                        exrunStock = Double.Parse(DR["Qty"].ToString());
                    }
                    DR.Close();
                    // The opening balance is printed only when the last two columns are checked
                    // and more than two columns are chosen. Otherwise the extra line is dropped,
                    // but the amount still counts toward countS.
                    if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 1) && ColumnsList.GetItemChecked(ColumnsList.Items.Count - 2) && count > 2) {
                        additionalTitles[1] = Utils.ToNumberString(exrunStock, false);
                    }
                    else {
                        additionalTitles = null;
                    }

                    countS += exrunStock;
                }
                else {
                    additionalTitles = null;
                }
                // One row per line of an accepted document. OutgType.InOrOut decides where the
                // quantity goes: positive puts it in In with 0 in Out, negative does the reverse,
                // and zero leaves both 0.
                cmdTxt = " SELECT Product.ID AS ProductID, Product.PartNumber AS Code ," +
                           " Product.Name AS [Name] , ProductUnit.Name AS [Unit] ," +
                           " (SELECT Unit.Name FROM Unit WHERE Unit.ID=SubUnit.UnitID) + '->' + SubUnit.Name AS SupUnit , PorductUnitSub.Dimension ," +
                           " Product.Dimension, ProductBrand.Name AS Brand ," +
                           " Warehouse.Name AS Warehouse ," +
                           " ExStock.ID AS ExStockID, Form.Name AS FormName, Doc.ID AS DocID, Doc.No AS DocNo, Doc.[Date] AS [Date], " +
                           " OutgType.Name AS Operation, ProductDoc.DimensionQty as Qty , " +
                           " IIF(OutgType.InOrOut>0,ProductDoc.DimensionQty,0) AS [In] , IIF(OutgType.InOrOut<0,ProductDoc.DimensionQty,0) AS Out " +
                      " FROM (ProductWarehouse INNER JOIN " +
                    "Warehouse ON ProductWarehouse.WarehouseID=Warehouse.ID)  INNER JOIN(" +
                          "(ProductDoc INNER JOIN ((Doc LEFT JOIN ExStock ON Doc.ExStockID=ExStock.ID) " +
                           " INNER JOIN OutgType ON OutgType.ID=Doc.OutgTypeID) " +
                             " ON ProductDoc.DocID=Doc.ID) INNER JOIN((Product LEFT JOIN ProductBrand ON Product.ProductBrandID=ProductBrand.ID) "+
                         " INNER JOIN (Unit As SubUnit RIGHT JOIN((Form RIGHT JOIN ProductProductUnit ON ProductProductUnit.ProductFormID=Form.ID) " +
                                 " LEFT JOIN (ProductUnit LEFT JOIN  ProductUnit As PorductUnitSub ON PorductUnitSub.ParentID=ProductUnit.ID)" +
                                  " ON ProductProductUnit.ProductUnitID=ProductUnit.ID) ON SubUnit.ID=ProductUnit.SubProductUnitID)" +
                            " ON Product.ID=ProductProductUnit.ProductID) ON ProductDoc.ProductProductUnitID=ProductProductUnit.ID)  " +
                       " ON ProductWarehouse.ProductID=Product.ID  WHERE Doc.Accept=TRUE" +
                       productCondition +
                       productGroupCondition +
                       productUnitCondition +
                       unitSubCondition +
                       doclValueCondition +
                       " AND Warehouse.WorkID=" + GetExtraCondition();
                // Utils.GetDateCmd builds the command with the start and end dates applied to the
                // Date column.
                cmd = Utils.GetDateCmd(cmdTxt, "Date", date, date2);
                OleDbDataReader dr = cmd.ExecuteReader();
                // allEqual tracks whether every row so far shares the first row's Code, and
                // reportColClientE marks that first row. After one differing Code, allEqual stays
                // false for the rest of the read.
                Boolean allEqual = true, reportColClientE = true;
                String reportColClientS = "";
                Int32 countN = 0;
                while (dr.Read()) {
                    if (reportColClientE) {
                        reportColClientS = dr["Code"].ToString();
                        reportColClientE = false;
                    }
                    if (reportColClientS != dr["Code"].ToString())
                    {
                        allEqual = false;
                    }
                    countN++;
                    // The array is sized to the whole column list. The write order below must
                    // match ColumnsList item order, since it is filtered by index afterwards.
                    String[] sValues = new String[ColumnsList.Items.Count];
                    Int32 j = 0;
                    sValues[j++] = countN.ToString();
                    sValues[j++] = dr["FormName"].ToString();
                    sValues[j++] = dr["Name"].ToString();
                    sValues[j++] = dr["Dimension"].ToString();
                    sValues[j++] = dr["SupUnit"].ToString();
                    sValues[j++] = dr["Brand"].ToString();
                    sValues[j++] = dr["ProductID"].ToString();
                    sValues[j++] = dr["Date"].ToString();
                    sValues[j++] = dr["DocNo"].ToString();
                    sValues[j++] = dr["Operation"].ToString();
                    sValues[j++] = dr["Warehouse"].ToString();
                    sValues[j++] = dr["DocID"].ToString();
                    sValues[j++] = dr["Unit"].ToString();
                    sValues[j++] = dr["Code"].ToString();
                    sValues[j++] = Utils.ToNumberString(Double.Parse(dr["In"].ToString()), false);
                    sValues[j++] = Utils.ToNumberString(Double.Parse(dr["Out"].ToString()), false);
                    qtyI += Double.Parse(dr["In"].ToString());
                    qtyO += Double.Parse(dr["Out"].ToString());
                    // Running balance example: an opening 10, then a row with In 5 gives 15, then
                    // Out 3 gives 12. The balance keeps adding up even after codes differ, but it
                    // is shown as dashes from then on.
                    countS += Double.Parse(dr["In"].ToString()) - Double.Parse(dr["Out"].ToString());
                    if (allEqual) {
                        sValues[j++] = Utils.ToNumberString(countS, false);
                    }
                    else {
                        sValues[j++] = "--------";
                    }
                    // Checked entries are copied in list order into an array sized to
                    // CheckedItemNames, dropping unchecked columns.
                    Int32 k = 0;
                    String[] sNewValues = new String[CheckedItemNames.Count];
                    for (int i = 0; i < ColumnsList.Items.Count; i++) {
                        if (ColumnsList.GetItemChecked(i)) {
                            sNewValues[k] = sValues[i];
                            k++;
                        }
                    }
                    ReportRows.Add(sNewValues);
                }
                dr.Close();
                DatabaseHelper.Connection.Close();
                // Totals are shown only when every row is the same product. Each slot is filled
                // only if its column, among the last three, is checked, so none checked means no
                // sum row.
                if (allEqual) {
                    if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 3)) {
                        titlesSum[1] = Utils.ToNumberString(qtyI, false);
                    }
                    if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 2)) {
                        titlesSum[2] = Utils.ToNumberString(qtyO, false);
                    }
                    if (ColumnsList.GetItemChecked(ColumnsList.Items.Count - 1)) {
                        titlesSum[3] = Utils.ToNumberString(countS, false);
                    }
                    if (titlesSum[1] == "" && titlesSum[2] == "" && titlesSum[3] == "") {
                        titlesSum = null;
                    }
                }
                else {
                    titlesSum = null;
                }
                // Setting DocumentText renders the new report and gives the export handlers the
                // non-empty content they check for.
                ReportBrowser.Refresh();
                ReportBrowser.DocumentText = ReceiptFormatter.BuildTableReportWithHeaders(fullReportName, CheckedItemNames, ReportRows, titlesSum, hederFooter, additionalTitles);
            }
            else {
                // With no column checked, an information box is shown and the previous report and
                // lists stay as they were.
                MessageBoxFa.Show(Resources.OpenReport_Choose_variable, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
        }
    }
}
