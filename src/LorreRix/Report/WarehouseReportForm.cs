/*
 * Builds a filtered warehouse document report and shows it as HTML in an embedded browser, with
 * Excel and PDF export of the last result. GenerateReport turns each filter control into an SQL
 * fragment and a title suffix. It joins them with the select list from GetDocumentCondition and
 * the header from GetDocumentHeader, runs a date-bounded query, and projects each row onto the
 * checked columns. The ColTitles and reportRows fields it fills are the state that
 * ExportExcelClick later reads, so Excel export depends on a prior generation. The other handlers
 * keep the filter panel consistent: period presets set the date pickers, search type switches the
 * visible search input, and a warehouse change reloads the bin list.
 */
namespace LorreRix.Report
{
    using System;
    using System.Collections.Generic;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Windows.Forms;
    using ValdaLor.Classes;
    using ValdaLor.Code;
    using ValdaLor.Controls;
    using ValdaLor.Forms;
    using ValdaLor.MdiTabStrip;
    using System.Management;
    using System.Security.Policy;
    using System.Linq;
    using Newtonsoft.Json;
    using Common;
    using Config;
    using LorreRix.Properties;
    using Formatters;
    using PrintLayout;

    public partial class WarehouseReportForm : LocalForm
    {
        /// <summary>
        /// Reads every filter, runs one query and renders the result. The early return for zero
        /// checked columns happens before ColTitles and reportRows are reset, so the previous
        /// report's data stays in place.
        /// </summary>
        private void GenerateReport()
        {
            int checkedCount = columnsCheckedList.CheckedItems.Count;
            if (checkedCount == 0)
            {
                MessageBoxFa.Show("هیچ ستونی برای نمایش انتخاب نشده است", "توجه", MessageBoxFaButtons.OK,
                                MessageBoxFaIcon.Information);
                return;
            }

            // Both dates are nullable; they go to Utils.GetDateCmd together with the "W2.[DB]"
            // column, and each is added to the title only when it has a value.
            DateTime? fromDate = startDatePicker.Value;
            DateTime? toDate = endDatePicker.Value;
            ColTitles = new List<string>();
            reportRows = new List<string[]>();
            bool defaultLayout = true;
            // The second tab selects the non-default layout, which is passed as the defaultLayout
            // flag to BuildTableReportWithHeaders.
            if (tbCNCompare.SelectedIndex == 1)
            {
                defaultLayout = false;
            }

            string itemFilter = "";
            string itemTitle = "";
            // Index 0 means no filter; a higher index casts the selected item to ReportCell and
            // uses its ColumnIndex as the D.[KALA] value, so ColumnIndex 42 gives " And (D.[KALA]
            // = 42)". If the cast throws, the empty catch leaves filter and title empty and this
            // field does not restrict the report.
            if (itemComboBox.SelectedIndex > 0)
            {
                try
                {
                    ReportCell item = (ReportCell)itemComboBox.SelectedItem;
                    itemFilter = " And (D.[KALA] = " + item.ColumnIndex.ToString() + ")";
                    itemTitle = " - " + item.CellText;
                }
                catch
                {
                }
            }

            string customerFilter = "";
            string customerTitle = "";
            if (customerComboBox.SelectedIndex > 0)
            {
                // Same pattern as the item filter, matched against W2.[PERSON].
                try
                {
                    ReportCell customer = (ReportCell)customerComboBox.SelectedItem;
                    customerFilter = " And (W2.[PERSON] = " + customer.ColumnIndex.ToString() + ")";
                    customerTitle = " - " + customer.CellText;
                }
                catch
                {
                }
            }

            string locationFilter = "";
            string locationTitle = "";
            if (locationComboBox.SelectedIndex > 0)
            {
                // Location items are LocationOption, so LineNumber is the value for W2.[LOCATION]
                // and LineText the title suffix.
                try
                {
                    LocationOption location = (LocationOption)locationComboBox.SelectedItem;
                    locationFilter = " And (W2.[LOCATION] = " + location.LineNumber.ToString() + ")";
                    locationTitle = " - " + location.LineText;
                }
                catch
                {
                }
            }

            string storeFilter = "";
            string storeTitle = "";
            string binTitle = "";
            // The bin is consulted only when a warehouse is chosen, and it takes precedence. A
            // selected bin filters W2.[SHELF] and leaves storeTitle empty; otherwise the warehouse
            // filters W2.[STORE]. Both write the same storeFilter variable, so at most one of the
            // two conditions is added.
            if (warehouseComboBox.SelectedIndex > 0)
            {
                if (binComboBox.SelectedIndex > 0)
                {
                    try
                    {
                        LocationOption bin = (LocationOption)binComboBox.SelectedItem;
                        storeFilter = " And (W2.[SHELF] = " + bin.LineNumber.ToString() + ")";
                        binTitle = " - " + bin.LineText;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        LocationOption store = (LocationOption)warehouseComboBox.SelectedItem;
                        storeFilter = " And (W2.[STORE] = " + store.LineNumber.ToString() + ")";
                        storeTitle = " - " + store.LineText;
                    }
                    catch
                    {
                    }
                }
            }

            string searchFilter = "";
            int searchId = 0;
            string searchTitle = "";
            // Search type 0 filters by project, 1 by employee, and any other index by free text on
            // the description. For project and employee, a failed cast sets searchId to -1, and
            // the condition is still appended with that value.
            if (searchTypeComboBox.SelectedIndex == 0)
            {
                if (projectComboBox.SelectedIndex > 0)
                {
                    searchTitle = " - " + projectComboBox.Text;
                    try
                    {
                        searchId = ((LocationOption)projectComboBox.SelectedItem).LineNumber;
                    }
                    catch
                    {
                        searchId = -1;
                    }
                    searchFilter = " And (W2.[PROJECT] = " + searchId.ToString() + ")";
                }
            }
            else if (searchTypeComboBox.SelectedIndex == 1)
            {
                if (employeeComboBox.SelectedIndex > 0)
                {
                    searchTitle = " - " + employeeComboBox.Text;
                    try
                    {
                        searchId = ((LocationOption)employeeComboBox.SelectedItem).LineNumber;
                    }
                    catch
                    {
                        searchId = -1;
                    }
                    searchFilter = " And (W2.[EMPLOYEE] = " + searchId.ToString() + ")";
                }
            }
            else if (!string.IsNullOrEmpty(searchTextBox.Text))
            {
                searchTitle = " - " + searchTextBox.Text.Trim();
                // Single quotes are doubled so the text stays inside the SQL literal, for example
                // a'b becomes a''b. The trimmed text is wrapped in % for a contains-match.
                searchFilter = " And (W2.[DESCRIPTION] Like '%" + searchTextBox.Text.Trim().Replace("'", "''") + "%')";
            }

            // The title is the document-type header followed by each active filter's " - text"
            // suffix in this fixed order, then the optional from and to date phrases in Persian
            // calendar form.
            string title = GetDocumentHeader() + itemTitle + customerTitle + locationTitle + storeTitle + binTitle + searchTitle;
            if (fromDate.HasValue)
                title = title + " از تاریخ " +
                        DateFormatter.FormatDate(DateFormatter.ToPersianDate(fromDate.Value));
            if (toDate.HasValue)
                title = title + " تا تاریخ " +
                        DateFormatter.FormatDate(DateFormatter.ToPersianDate(toDate.Value));
            // Holds the total label in the first cell; the sum goes in the second cell, or the
            // whole array becomes null when no total is shown.
            string[] totals = { Resources.Total, "" };

            foreach (var item in columnsCheckedList.CheckedItems)
            {
                this.ColTitles.Add(item.ToString());
            }

            Utils.OpenConnection();
            double total = 0;
            string sql = "";
            // WHERE (1 = 1) lets every filter start with " And" no matter which filters are
            // present. The ordering clause from GetDebitTotalOrderBy comes last.
            sql = " SELECT " + GetDocumentCondition() +
                  " FROM [گردش_اقلام] D INNER JOIN [اسناد] W2 ON D.[DOCID] = W2.[ID] WHERE (1 = 1)" +
                  itemFilter + customerFilter + locationFilter + storeFilter + searchFilter +
                  " " + GetDebitTotalOrderBy();
            // For the Inventory software, the text of the C3 and Debit resources is removed from
            // the assembled SQL.
            if (AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Inventory)
            {
                sql = sql.Replace(Resources.C3, "");
                sql = sql.Replace(Resources.Debit, "");
            }

            var reader = Utils.GetDateCmd(sql, "W2.[DB]", fromDate, toDate).ExecuteReader();
            var sameDocument = true;
            var firstRow = true;
            var firstDocID = "";
            var rowNumber = 0;

            while (reader.Read())
            {
                rowNumber++;
                int cell = 0;
                // allCells is sized to the whole column list but filled with fifteen values in a
                // fixed order. Entry j must match item j of columnsCheckedList, so the list must
                // hold these fifteen columns in this order.
                var allCells = new string[columnsCheckedList.Items.Count];
                allCells[cell++] = rowNumber.ToString();
                allCells[cell++] = reader["DOCNB"].ToString();
                allCells[cell++] = reader["DDATE"].ToString();
                allCells[cell++] = reader["KCODE"].ToString();
                allCells[cell++] = reader["KNAME"].ToString();
                allCells[cell++] = reader["UNIT"].ToString();
                allCells[cell++] = reader["STORE"].ToString();
                allCells[cell++] = reader["SHELF"].ToString();
                allCells[cell++] = reader["PLACE"].ToString();
                allCells[cell++] = reader["PERSON"].ToString();
                allCells[cell++] = reader["PROJECT"].ToString();
                allCells[cell++] = reader["EMPLOYEE"].ToString();
                allCells[cell++] = reader["DESCR"].ToString();
                allCells[cell++] = reader["FEE"].ToString();
                // BDJ is parsed as a double and then formatted for display; the raw value is
                // summed separately below.
                allCells[cell++] = Utils.ToNumberString(double.Parse(reader["BDJ"].ToString()), false);

                int selected = 0;
                var row = new string[ColTitles.Count];
                // Copies checked positions in list order, so each row lines up with ColTitles. For
                // example, checked items 0, 4 and 14 give {row number, KNAME, formatted BDJ}.
                for (int j = 0; j < columnsCheckedList.Items.Count; j++)
                {
                    if (columnsCheckedList.GetItemChecked(j))
                    {
                        row[selected] = allCells[j];
                        selected++;
                    }
                }

                reportRows.Add(row);
                // The total adds the parsed BDJ of every row, whether or not that column is
                // displayed.
                total = total + double.Parse(reader["BDJ"].ToString());
                // Stores the first row's DDOCID; any later row with a different id clears
                // sameDocument.
                if (firstRow)
                {
                    firstDocID = reader["DDOCID"].ToString();
                    firstRow = false;
                }

                if (firstDocID != reader["DDOCID"].ToString())
                {
                    sameDocument = false;
                }
            }

            reader.Close();

            // A total is shown when every row came from one document, the last list column (BDJ in
            // the fill order) is checked, and at least one other column is checked to hold the
            // label. With zero rows sameDocument stays true, so that case shows a total of 0.
            if (sameDocument)
            {
                if (columnsCheckedList.GetItemChecked(columnsCheckedList.Items.Count - 1) && checkedCount > 1)
                {
                    totals[1] = Utils.ToNumberString(total, false);
                }
                else
                {
                    totals = null;
                }
            }
            else
            {
                totals = null;
            }

            // The connection is closed before rendering, and the assigned HTML replaces the
            // browser's previous content.
            DatabaseHelper.Connection.Close();
            reportBrowser.Refresh();
            reportBrowser.DocumentText =
                    ReceiptFormatter.BuildTableReportWithHeaders(title, ColTitles,
                    reportRows, totals, defaultLayout, null);
        }

        /// <summary>
        /// Maps documentType to its header resource; a type not listed yields an empty string, so
        /// the title then starts with the filter suffixes.
        /// </summary>
        private string GetDocumentHeader()
        {
            var result = "";
            switch (documentType)
            {
                case DocTypes.Enter:
                    {
                        result = Resources.EnterDoc;
                        break;
                    }
                case DocTypes.Exit:
                    {
                        result = Resources.ExitDoc;
                        break;
                    }
                case DocTypes.InBack:
                    {
                        result = Resources.InBack;
                        break;
                    }
                case DocTypes.OutBack:
                    {
                        result = Resources.OutBack;
                        break;
                    }
            }
            return result;
        }

        /// <summary>
        /// All four document types produce the same " SELECT TOP " prefix with DocNo; any other
        /// type gives an empty string.
        /// </summary>
        private string GetDocumentTitle()
        {
            var result = "";
            switch (documentType)
            {
                case DocTypes.Enter:
                    {
                        result = " SELECT TOP " + Resources.DocNo + ", ";
                        break;
                    }
                case DocTypes.Exit:
                    {
                        result = " SELECT TOP " + Resources.DocNo + ", ";
                        break;
                    }
                case DocTypes.InBack:
                    {
                        result = " SELECT TOP " + Resources.DocNo + ", ";
                        break;
                    }
                case DocTypes.OutBack:
                    {
                        result = " SELECT TOP " + Resources.DocNo + ", ";
                        break;
                    }
            }
            return result;
        }

        /// <summary>
        /// Builds the SELECT column list from resource strings that are pasted directly into the
        /// SQL. For Enter and Exit, an unchecked showDetailCheckBox appends store name and code
        /// columns; InBack and OutBack never do.
        /// </summary>
        private string GetDocumentCondition()
        {
            var result = "";
            switch (documentType)
            {
                case DocTypes.Enter:
                    {
                        result = Resources.EnterDocTypeTitle + ", " + Resources.NDate;
                        if (!showDetailCheckBox.Checked)
                        {
                            result = result + ", " + Resources.CNStoreName + ", " + Resources.CNStoreCode;
                        }
                        break;
                    }
                case DocTypes.Exit:
                    {
                        result = Resources.ExitDocTypeTitle + ", " + Resources.NDate;
                        if (!showDetailCheckBox.Checked)
                        {
                            result = result + ", " + Resources.CNStoreName + ", " + Resources.CNStoreCode;
                        }
                        break;
                    }
                case DocTypes.InBack:
                    {
                        result = Resources.InBackTypeTitle + ", " + Resources.NDate;
                        break;
                    }
                case DocTypes.OutBack:
                    {
                        result = Resources.OutBackTypeTitle + ", " + Resources.NDate;
                        break;
                    }
            }
            return result;
        }

        private void ExportExcelClick(object sender, EventArgs e)
        {
            // Exports the titles and rows kept from the last GenerateReport call rather than the
            // HTML. It refuses when nothing has been rendered or no column titles are held.
            if (reportBrowser.DocumentText == "" || ColTitles.Count == 0)
            {
                MessageBoxFa.Show("ابتدا گزارش مورد نظر را تهیه کنید", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }

            if (exportSaveDialog.ShowDialog() == DialogResult.OK)
            {
                Utils.ExportExcel(exportSaveDialog.FileName, ColTitles, reportRows);
            }
        }

        private void ExportPdfClick(object sender, EventArgs e)
        {
            // PDF export works from the browser's rendered content, so only a non-empty document
            // is required.
            if (reportBrowser.DocumentText == "")
            {
                MessageBoxFa.Show("ابتدا گزارش مورد نظر را تهیه کنید", "خطا", MessageBoxFaButtons.OK,
                                MessageBoxFaIcon.Error);
                return;
            }
            Utils.ExportPdf(reportBrowser);
        }

        private void PeriodChanged(object sender, EventArgs e)
        {
            // Index 0 leaves the pickers as they are. Other indexes let Utils.SetDates rewrite
            // both dates, which start from today, through ref parameters.
            if (periodComboBox.SelectedIndex > 0)
            {
                DateTime? fromValue = DateTime.Today;
                DateTime? toValue = DateTime.Today;
                Utils.SetDates(periodComboBox.SelectedIndex, ref fromValue, ref toValue);
                startDatePicker.Value = fromValue;
                endDatePicker.Value = toValue;
            }
        }

        private void SearchTypeChanged(object sender, EventArgs e)
        {

            // Exactly one of the three search inputs is visible, and each matches one of the three
            // search branches in GenerateReport.
            if (searchTypeComboBox.SelectedIndex == 0)
            {
                projectComboBox.Visible = true;
                employeeComboBox.Visible = searchTextBox.Visible = false;
            }
            else if (searchTypeComboBox.SelectedIndex == 1)
            {
                employeeComboBox.Visible = true;
                projectComboBox.Visible = searchTextBox.Visible = false;
            }
            else
            {

                searchTextBox.Visible = true;
                projectComboBox.Visible = employeeComboBox.Visible = false;
            }
        }

        private void TogglePanelClick(object sender, EventArgs E)
        {
            // The collapse state, panel visibility and arrow image are switched together, so the
            // image always points in the direction the next click will move the panel.
            if (cpanelShowHide.Panel1Collapsed)
            {
                cpanelShowHide.Panel1Collapsed = false;
                cpanelShowHide.Panel1.Show();
                togglePanelButton.Image = Resources.Right_1_16;
            }
            else
            {
                cpanelShowHide.Panel1Collapsed = true;
                cpanelShowHide.Panel1.Hide();
                togglePanelButton.Image = Resources.Left_1_16;
            }
        }

        private void ViewChanged(object sender, EventArgs E)
        {
            // View 0 shows the options list; any other view shows the column list that
            // GenerateReport reads.
            if (viewComboBox.SelectedIndex == 0)
            {
                optionsGroupBox.Visible = optionsCheckedList.Visible = true;
                columnsGroupBox.Visible = columnsCheckedList.Visible = false;
            }
            else
            {
                optionsGroupBox.Visible = optionsCheckedList.Visible = false;
                columnsGroupBox.Visible = columnsCheckedList.Visible = true;
            }
        }

        private void WarehouseChanged(object sender, EventArgs E)
        {
            // The bin list is reset to the "All" entry at index 0 before the early return. When no
            // warehouse is chosen, only "All" remains, and GenerateReport falls back to the
            // warehouse filter.
            binComboBox.Items.Clear();
            binComboBox.Items.Add(Resources.All);
            binComboBox.SelectedIndex = 0;
            if (warehouseComboBox.SelectedIndex <= 0)
            {
                return;
            }

            LocationOption warehouse = (LocationOption)warehouseComboBox.SelectedItem;
            Utils.OpenConnection();
            // Bins are the rows whose TYPE equals the warehouse's LineNumber. Their name and id
            // are read through the NAME and ID resource column names, and the id is cast straight
            // to int.
            OleDbDataReader reader =
                new OleDbCommand(
                    @"SELECT N.ID, N.حسابنام FROM [اشخاص] N WHERE N.TYPE = " +
                    warehouse.LineNumber.ToString(),
                    DatabaseHelper.Connection).ExecuteReader();
            while (reader.Read())
            {
                LocationOption bin = new LocationOption();
                bin.LineText = reader[Resources.NAME].ToString();
                bin.LineNumber = (int)reader[Resources.ID];
                binComboBox.Items.Add(bin);
            }

            reader.Close();
            DatabaseHelper.Connection.Close();
        }
    }
}
