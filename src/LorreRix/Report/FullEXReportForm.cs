/*
 * Builds an HTML table report in the form's browser control from an OLE DB query filtered by the
 * form's combo boxes, date pickers and search box. BuildReport first turns each active selection
 * into a pair of fragments: an SQL condition spliced into the query text and an HTML label
 * collected into the report header. When a sell-way is chosen, no customer, group or partner
 * filter is set, and the balance box is ticked, a separate aggregate query yields an opening
 * balance that seeds the running total. The main reader loop fills one full row per record in a
 * fixed slot order, keeps running totals, and keeps only the values whose column is checked in
 * ColumnsCheckedList. Totals, the optional opening row and the rows then go to ReceiptFormatter,
 * whose HTML replaces the browser's document.
 */
using Common;
using Config;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using ValdaLor.Properties;
using Formatters;
using PrintLayout;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;

namespace LorreRix.Report
{
    public partial class FullEXReportForm : LocalForm
    {
        /// <summary>
        /// Reads every filter control, queries the database and replaces ReportBrowser's document
        /// with the result; CheckedItemNames and ReportRows are recreated on each call, so nothing
        /// carries over from a previous run.
        /// </summary>
        private void BuildReport()
        {
            int numSelectedIndexChangedCount = ColumnsCheckedList.CheckedItems.Count;
            // With no column checked there is nothing to project into rows, so the method warns
            // and returns before touching the lists or the database.
            if (numSelectedIndexChangedCount == 0)
            {
                MessageBoxFa.Show(Resources.SelectAtLeastOneField, Resources.WarningTitle, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            DateTime? dateTime = StartDatePicker.Value;
            DateTime? dateTime2 = EndDatePicker.Value;
            CheckedItemNames = new List<string>();
            ReportRows = new List<string[]>();
            // Mode index 1 hides the calculated columns; every other index, including -1 when
            // nothing is selected, shows them.
            bool showCalcColumns = true;
            if (ModeComboBox.SelectedIndex == 1)
            {
                showCalcColumns = false;
            }
            string filterString = "";
            string htmlFilterString = "";

            // Index 0 means no filter. If the selected item is not a CompanyItem, the cast yields
            // null, the Key access throws, the empty catch swallows it, and both the SQL and HTML
            // fragments stay empty.
            if (CompanyBox.SelectedIndex > 0)
            {
                try
                {
                    CompanyItem pynElement = CompanyBox.SelectedItem as CompanyItem;
                    filterString = " AND CUSTOMERS.id=" + pynElement.Key.ToString();
                    htmlFilterString = " <b>" + Resources.Customer + "</b> : " + pynElement.Text;
                }
                catch
                {
                }
            }
            var str1 = "";
            var str2 = "";
            // Same pattern as the customer filter, applied to the group table: str1 holds the SQL
            // condition and str2 its header label.
            if (ClassFilterBox.SelectedIndex > 0)
            {
                try
                {
                    CompanyItem pynElement = ClassFilterBox.SelectedItem as CompanyItem;
                    str1 = " AND CATEGORY_PART1.id=" + pynElement.Key.ToString();
                    str2 = " <b>" + Resources.Group + "</b> : " + pynElement.Text;
                }
                catch
                {
                }
            }
            var filterWareId = "";
            var filterCreatorId = "";
            var filterWareOwnerId = "";
            var filterPartOwnerId = "";
            var filterRepairmanId = "";
            var filterWareAndParts = "";
            // One selected id feeds five SQL fragments aimed at different tables. The main query
            // uses only filterWareId, while the opening-balance query splices all five into
            // different subqueries.
            if (AccountCombo.SelectedIndex > 0)
            {
                try
                {
                    LookupItem obj = AccountCombo.SelectedItem as LookupItem;
                    filterWareId = " AND WPART2.id=" + obj.Id.ToString();
                    filterCreatorId = " AND USERS.id=" + obj.Id.ToString();
                    filterWareOwnerId = " AND WPART2.id=" + obj.Id.ToString();
                    filterPartOwnerId = " AND PERSONS.id=" + obj.Id.ToString();
                    filterRepairmanId = " AND USERS.id=" + obj.Id.ToString();
                    filterWareAndParts = " <b>" + Resources.Ware + "</b> : " + obj.Label;
                }
                catch
                {
                }
            }
            var filterInvoicePartnerId = "";
            var filterFactorPartnerId = "";
            var filterToInvoicePartnerId = "";
            // Two-level partner filter: a selection in LevelTwoBox wins and filters
            // CLIENT_TEMP.id; otherwise the LevelOneBox choice filters PERSONS.id. LevelTwoBox is
            // ignored unless LevelOneBox has a selection. Both branches write the SQL to
            // filterInvoicePartnerId but the label to different variables, so at most one label is
            // non-empty.
            if (LevelOneBox.SelectedIndex > 0)
            {
                if (LevelTwoBox.SelectedIndex > 0)
                {
                    try
                    {
                        LookupItem obj = LevelTwoBox.SelectedItem as LookupItem;
                        filterInvoicePartnerId = " AND CLIENT_TEMP.id=" + obj.Id.ToString();
                        filterToInvoicePartnerId = " <b>" + Resources.Partner + "</b> : " + obj.Label;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        LookupItem obj = LevelOneBox.SelectedItem as LookupItem;
                        filterInvoicePartnerId = " AND PERSONS.id=" + obj.Id.ToString();
                        filterFactorPartnerId = " <b>" + Resources.Partner + "</b> : " + obj.Label;
                    }
                    catch
                    {
                    }
                }
            }
            var str16 = "";
            var str17 = "";
            var str18 = "";
            var sellWayId = 0;
            var text8 = "";
            // SearchModeBox picks the sell-way source: index 0 uses AccountBox, index 1 uses
            // SearchCodeBox, and any other index falls back to a LIKE match on the free text.
            // sellWayId stays 0 unless a list item is chosen, and 0 later keeps the
            // opening-balance query from running.
            if (SearchModeBox.SelectedIndex == 0)
            {
                if ((AccountBox.SelectedIndex > 0))
                {
                    text8 = " <b>" + Resources.ReceiptWay + "</b> : " + AccountBox.Text.ToString();
                    try
                    {
                        sellWayId = (AccountBox.SelectedItem as LookupItem).Id;
                    }
                    catch
                    {
                        // A failed cast sets -1 rather than 0, so the SQL filters on id -1 and the
                        // sellWayId check does not suppress the opening-balance query.
                        sellWayId = -1;
                    }
                    // The three variants differ at most in trailing text (none or a space),
                    // to suit the place each one is spliced into.
                    str16 = " AND SELL_WAY.id=" + sellWayId.ToString();
                    str17 = " AND SELL_WAY.id=" + sellWayId.ToString();
                    str18 = " AND SELL_WAY.id=" + sellWayId.ToString() + " ";
                }
            }
            else if ((SearchModeBox.SelectedIndex == 1))
            {
                if ((SearchCodeBox.SelectedIndex > 0))
                {
                    text8 = " <b>" + Resources.PaySelleWay + "</b> : " + SearchCodeBox.Text.ToString();
                    try
                    {
                        sellWayId = (SearchCodeBox.SelectedItem as LookupItem).Id;
                    }
                    catch
                    {
                        sellWayId = -1;
                    }
                    str16 = " AND SELL_WAY.id=" + sellWayId.ToString();
                    str17 = " AND SELL_WAY.id=" + sellWayId.ToString();
                    str18 = " AND SELL_WAY.id=" + sellWayId.ToString() + " ";
                }
            }
            else if (!string.IsNullOrEmpty(SearchTextBox.Text))
            {
                text8 = " <b>" + Resources.SearchFilter + "</b> : " + SearchTextBox.Text.Trim();
                // Single quotes are doubled so the text stays inside the N'...' literal, e.g. a'b
                // becomes a''b. Only str16 is set in this mode, so str17 and str18 stay empty.
                str16 = " AND SELL_WAY.faviratitle  LIKE N'%" + SearchTextBox.Text.Trim().Replace("'", "''") + "%'";
            }
            // Empty label fragments add nothing, so the header shows only the active filters, in
            // this fixed order, before any dates.
            string detailStr = htmlFilterString + str2 + filterWareAndParts + filterFactorPartnerId + filterToInvoicePartnerId + text8;
            if (dateTime.HasValue)
            {
                detailStr = detailStr + " <b>" + Resources.ReportFrom + "</b> : " + DateFormatter.ToLocalDigits(DateFormatter.ToPersianDate(dateTime.Value));
            }
            if (dateTime2.HasValue)
            {
                // The end date is added with a dash and no bold markup, so with both dates set it
                // reads as a from–to range.
                detailStr = detailStr + " - " + Resources.ReportTo + " : " + DateFormatter.ToLocalDigits(DateFormatter.ToPersianDate(dateTime2.Value));
            }
            string dateFilter = "";
            if (dateTime.HasValue)
            {
                // dateFilter is used only as the first cell of the opening-balance row; it is not
                // spliced into any SQL.
                dateFilter = " skrin.calender >= '" + DateFormatter.ToLocalDigits(DateFormatter.ToPersianDate(dateTime.Value));
            }
            // Footer cells: index 0 stays blank, 1 gets the Deduction total, 2 the MTOER5 total
            // and 3 the final running balance, each only when its column is checked.
            string[] strArrays = new string[] { "", "", "", "" };
            // Opening-balance row: the start-date text and the formatted opening balance. It
            // becomes null whenever no opening balance is shown.
            string[] strArrays1 = new string[] { dateFilter, "" };
            // CheckedItems enumerates in list order, so CheckedItemNames lines up with the
            // projected values built in the loop below.
            foreach (object checkedItem in ColumnsCheckedList.CheckedItems)
            {
                CheckedItemNames.Add(checkedItem.ToString());
            }
            ValdaLor.Code.Utils.OpenConnection();
            // num2 is the running balance, num3 the Deduction total and num4 the MTOER5 total.
            double num2 = 0d;
            double num3 = 0d;
            double num4 = 0d;
            string cmdText = "";
            // A sell-way id of -1 also passes the non-zero test here. In every case that fails
            // this test, strArrays1 becomes null.
            if ((sellWayId != 0 && filterString == "" && str1 == "" && filterInvoicePartnerId == "" && IncludeBalanceCheck.Checked))
            {
                double openingBalance = 0d;
                // The closing parentheses and WHERE clause are always added; the start-date
                // condition is added only when a start date is set.
                cmdText = "SELECT  TOP 1 SUM(sn11)/2 AS sn FROM (( SELECT sn, ware1 FROM AncillaryFacts AS a1 WHERE (IsReal = 1) " + str17 + filterRepairmanId + ") UNION (SELECT Faviratitle AS sn, id  FROM  SELL_WAY WHERE (faviratitle LIKE N'%تعمير%') ";
                cmdText = string.Concat(new string[]
                {
                    cmdText,
                    ") UNION (SELECT ReceiptWaysNames AS sn, id FROM IMPORTEDSALEFACTORSINFORMATIONS WHERE (1 = 1) ", str16, filterWareId,
                    ") UNION (SELECT ReceiptWaysNames AS sn, id FROM ReceiptWaysName WHERE (1 = 1) ", str16, filterWareId,
                    ") UNION (SELECT Title AS sn, id FROM ReceiptWay WHERE (1 = 1) ", str16, filterWareId,
                    ")) AS ast INNER JOIN (SELECT SUM(COST) AS sn11, WAREID FROM (SELECT PURCHASEPRICE AS COST, ID AS WAREID FROM WPARTS WHERE  (templates4 = 1) ", str16, filterWareId,
                    " UNION ALL SELECT ISNULL(PURCHASEPRICE, 0) AS COST, WAREID FROM STOCK WHERE  (STA = 1) AND (KIND = 0) ", str16, filterCreatorId,
                    " UNION ALL SELECT  - ISNULL(PURCHASEPRICE, 0) AS Expr1, WAREID FROM STOCK AS STOCK_4 WHERE  (STA = 1) AND (KIND = 1) ", str16, filterWareOwnerId,
                    " UNION ALL SELECT 0 AS COST, ID AS WAREID FROM WPARTS WHERE (templates4 = 0) ", str16, filterWareId,
                    ") AS skrin1 GROUP BY WAREID) AS t1 ON ast.ware1 = t1.WAREID WHERE (1 = 1) ", str18, filterPartOwnerId,
                    dateTime.HasValue ? " AND (Calender >= ?) " : ""
                });
                cmdText += "  ";
                OleDbCommand command1 = new OleDbCommand(cmdText, DatabaseHelper.Connection);
                if (dateTime.HasValue)
                {
                    // OleDb binds parameters by position, not by name, so this value fills the
                    // single ? placeholder added above.
                    command1.Parameters.AddWithValue("calender1", dateTime.Value.Date);
                }
                OleDbDataReader reader1 = command1.ExecuteReader();
                // HasRows is true even when the single SUM row is NULL. In that case the
                // opening balance stays zero.
                if (reader1.HasRows)
                {
                    reader1.Read();
                    if (!(reader1["sn"] is DBNull))
                    {
                        openingBalance = double.Parse(reader1["sn"].ToString());
                    }
                }
                reader1.Close();
                // The opening figure is shown only when the last two list items are both checked
                // and more than two columns are checked in all. Otherwise the row is dropped, but
                // the balance still seeds num2.
                if (ColumnsCheckedList.GetItemChecked(ColumnsCheckedList.Items.Count - 1) && ColumnsCheckedList.GetItemChecked(ColumnsCheckedList.Items.Count - 2) && numSelectedIndexChangedCount > 2)
                {
                    strArrays1[1] = ValdaLor.Code.Utils.ToNumberString(openingBalance, false);
                }
                else
                {
                    strArrays1 = null;
                }
                // Seeds the running balance. For example, an opening balance of 100 followed by a
                // row with ENDDEC 50 and SUMEE 20 gives 130 in that row's balance cell.
                num2 = num2 + openingBalance;
            }
            else
            {
                strArrays1 = null;
            }

            // The column names selected here must match the reader lookups in the loop below. A
            // missing name makes the indexer throw.
            cmdText = "SELECT STA4Customer, calender, SKRINID, SELLNAME, RECEIPTWAY, SUMEE, ENDDEC, (ENDDEC-SORP) AS SORP, TEMPLATES, KIND, ID, CalenderShamsi, ShowCalenderShamsi, Deservetitle, amalieshtar, ESAlTbdi, ESAlEsmetefreqi, MTOER1, MTOER2, MTOER3, MTOER4, MTOER5, (CHECKDATE), (checkNum), SKRIN100, ESTELENDAKAN, OTHERTYPEPAY, sells, NUMBERFACTOREALE, ENDDEC4Customer, SORP4Customer, Deduction FROM (  (select KIND=N'پایه', Isf.calender AS calender, sum(ISF.number) as number, 'PDELETID' as id, 0 as SUMEE, 0 as ESAlTbdi, 0 as ESAlEsmetefreqi , sum(ISF.number) as SORP, 0 as ENDDEC, 'PDELETID' as ware1, 0 as FPURCHASEPRIC, 0 as Templates, '' as totalamount, '' as ENDDEC4Customer, '' as SORP4Customer, ' not (templates in (6,7)) ' as IN1, ' ' as IN3, '' as PSum, N'' as SELLNAME, '' as RECEIPTWAY, '' as STA4Customer, N'همان   ' as sells, sum(ISF.number) as SKRINID, '' as CalenderShamsi, '' as ShowCalenderShamsi, '' as SKRIN100, ISF.CALLENDER as ESTELENDAKAN,  0 as Deduction, '' as Deservetitle, '' as amalieshtar, '' as CHECKDATE, '' as NUMBERFACTOREALE, '' as checkNum, 0 as MTOER1, 0 as MTOER2, 0 as MTOER3, 0 as MTOER4, 0 as MTOER5, '' as OTHERTYPEPAY from AncillaryFactsDuplicate as ISF group by ISF.calender )  union (select 'A' as KIND, '6/6/0009' as calender, 0 as number, 'PDELETID' as id, 0 as  SUMEE, 0 as  ESAlTbdi, 0 as ESAlEsmetefreqi , 0 as SORP, 0 as ENDDEC, 'PDELETID' as ware1, 0 as FPURCHASEPRIC, 0 as Templates, '' as totalamount, '' as ENDDEC4Customer, '' as SORP4Customer, ' not (templates in (6,7)) ' as IN1, ' ' as IN3, '' as PSum, N'' as SELLNAME, '' as RECEIPTWAY, '' as STA4Customer, N'همان   ' as sells, 0 as SKRINID, '' as CalenderShamsi, '' as ShowCalenderShamsi, '' as SKRIN100, '' as ESTELENDAKAN, 0 as Deduction, '' as Deservetitle, '' as amalieshtar, '' as CHECKDATE, '' as NUMBERFACTOREALE, '' as checkNum, 0 as MTOER1, 0 as MTOER2, 0 as MTOER3, 0 as MTOER4, 0 as MTOER5, '' as OTHERTYPEPAY) ) AS skrin WHERE (1 = 1) "
                + filterString + str1 + filterWareId + filterInvoicePartnerId + str16 + " ORDER BY skrin.ESTELENDAKAN, skrin.CalenderShamsi, skrin.id, skrin.KIND" + Ca219wmu8Fq();
            // In Inventory mode these fragments are removed from the command text wherever they
            // occur; string.Replace matches them literally and case-sensitively.
            if (AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Inventory)
            {
                cmdText = cmdText.Replace("SKRIN.sells,", "");
                cmdText = cmdText.Replace("'TOTALPURCHASEPRICE',", "");
            }
            OleDbCommand cmd = ValdaLor.Code.Utils.GetDateCmd(
                    cmdText,
                    "@calender",
                    dateTime,
                    dateTime2);
            OleDbDataReader reader = cmd.ExecuteReader();
            // flag stays true only while every row matches the first row's ShowCalenderShamsi
            // value. Once it turns false it never resets, so the balance cell shows --- from that
            // row on and no footer is produced. flag2 only marks the first row.
            bool flag = true;
            bool flag2 = true;
            string text15 = "";
            int num5 = 0;
            while (reader.Read())
            {
                if (flag2)
                {
                    text15 = reader["ShowCalenderShamsi"].ToString();
                    flag2 = false;
                }
                if (text15 != reader["ShowCalenderShamsi"].ToString())
                {
                    flag = false;
                }
                num5++;
                var num6 = 0;
                // Slots are written in a fixed order that must match the item order of
                // ColumnsCheckedList, because the projection below copies slot i for list item i.
                // The non-Inventory path writes 26 values (25 in Inventory mode), so the list must
                // have at least that many items.
                var strArray3 = new string[ColumnsCheckedList.Items.Count];
                strArray3[num6++] = num5.ToString();
                strArray3[num6++] = reader["CalenderShamsi"].ToString();
                // The same calender value supplies this date and, further down, the time-of-day
                // slot.
                strArray3[num6++] = DateFormatter.ToGregorianDate(DateTime.Parse(reader["calender"].ToString()));
                strArray3[num6++] = reader["SKRIN100"].ToString();
                strArray3[num6++] = reader["ESTELENDAKAN"].ToString();
                strArray3[num6++] = reader["ENDDEC"].ToString();
                strArray3[num6++] = reader["ESAlTbdi"].ToString();
                strArray3[num6++] = reader["ESAlEsmetefreqi"].ToString();
                strArray3[num6++] = reader["RECEIPTWAY"].ToString();
                // An empty CHECKDATE leaves the cell blank instead of reaching DateTime.Parse.
                strArray3[num6++] = reader["CHECKDATE"].ToString() == "" ? "" : DateFormatter.ToPersianDate(DateTime.Parse(reader["CHECKDATE"].ToString()));
                strArray3[num6++] = DateFormatter.ToTime(DateTime.Parse(reader["calender"].ToString()));
                strArray3[num6++] = reader["SUMEE"].ToString();
                // Inventory mode skips this slot entirely, so every later value lands one slot
                // earlier.
                if (AppSetup.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Inventory)
                {
                    // amalieshtar is shown only when STA4Customer is a positive integer; an empty
                    // value short-circuits before int.Parse.
                    if (reader["STA4Customer"].ToString() != "" && int.Parse(reader["STA4Customer"].ToString()) > 0)
                    {
                        strArray3[num6++] = reader["amalieshtar"].ToString();
                    }
                    else
                    {
                        strArray3[num6++] = "";
                    }
                }
                strArray3[num6++] = reader["OTHERTYPEPAY"].ToString();
                strArray3[num6++] = reader["SELLNAME"].ToString();
                strArray3[num6++] = reader["Deservetitle"].ToString();
                strArray3[num6++] = reader["sells"].ToString();
                strArray3[num6++] = reader["SKRINID"].ToString();
                strArray3[num6++] = reader["ID"].ToString();
                strArray3[num6++] = ValdaLor.Classes.StringTools.AddHiddenChar(reader["NUMBERFACTOREALE"].ToString());
                strArray3[num6++] = ValdaLor.Classes.StringTools.AddHiddenChar(reader["checkNum"].ToString());
                strArray3[num6++] = reader["KIND"].ToString();
                strArray3[num6++] = reader["TEMPLATES"].ToString();
                // Empty customer amounts stay blank; any other value is parsed and reformatted
                // through ToNumberString.
                strArray3[num6++] = reader["ENDDEC4Customer"].ToString() == "" ? "" : ValdaLor.Code.Utils.ToNumberString(double.Parse(reader["ENDDEC4Customer"].ToString()), false);
                strArray3[num6++] = reader["SORP4Customer"].ToString() == "" ? "" : ValdaLor.Code.Utils.ToNumberString(double.Parse(reader["SORP4Customer"].ToString()), false);
                // These totals accumulate for every row whether or not their columns are checked,
                // and double.Parse throws on an empty or non-numeric value.
                num3 = num3 + double.Parse(reader["Deduction"].ToString());
                num4 = num4 + double.Parse(reader["MTOER5"].ToString());
                // Each row moves the running balance by ENDDEC minus SUMEE.
                num2 = num2 + (double.Parse(reader["ENDDEC"].ToString()) - double.Parse(reader["SUMEE"].ToString()));
                if (flag)
                {
                    strArray3[num6++] = ValdaLor.Code.Utils.ToNumberString(num2, false);
                }
                else
                {
                    strArray3[num6++] = "---";
                }
                int num7 = 0;
                string[] strArray4 = new string[CheckedItemNames.Count];
                // Walks every list item and copies slot i only for checked ones, so strArray4 ends
                // with exactly CheckedItemNames.Count values in list order.
                for (int i = 0; i < ColumnsCheckedList.Items.Count; i++)
                {
                    if (ColumnsCheckedList.GetItemChecked(i))
                    {
                        strArray4[num7] = strArray3[i];
                        num7++;
                    }
                }
                ReportRows.Add(strArray4);
            }
            reader.Close();

            // Closes the shared DatabaseHelper.Connection once both readers are finished.
            DatabaseHelper.Connection.Close();
            // Footer totals appear only when all rows shared one ShowCalenderShamsi value. They
            // treat the last three list items as the Deduction, MTOER5 and balance columns.
            if (flag)
            {
                if (ColumnsCheckedList.GetItemChecked(ColumnsCheckedList.Items.Count - 3))
                {
                    strArrays[1] = ValdaLor.Code.Utils.ToNumberString(num3, false);
                }
                if (ColumnsCheckedList.GetItemChecked(ColumnsCheckedList.Items.Count - 2))
                {
                    strArrays[2] = ValdaLor.Code.Utils.ToNumberString(num4, false);
                }
                if (ColumnsCheckedList.GetItemChecked(ColumnsCheckedList.Items.Count - 1))
                {
                    strArrays[3] = ValdaLor.Code.Utils.ToNumberString(num2, false);
                }
                // If none of the three total columns is checked, the footer is dropped entirely
                // rather than shown as a blank row.
                if (strArrays[1] == "" && strArrays[2] == "" && strArrays[3] == "")
                {
                    strArrays = null;
                }
            }
            else
            {
                strArrays = null;
            }
            ReportBrowser.Refresh();
            // The formatter receives the header text, column names, projected rows, the optional
            // footer, the calc-column switch and the optional opening row; a null footer or
            // opening row is passed through as is.
            ReportBrowser.DocumentText = ReceiptFormatter.BuildTableReportWithHeaders(detailStr, CheckedItemNames, ReportRows, strArrays, showCalcColumns, strArrays1);
        }
    }
}
