/*
 * Part of the factor list form: it filters the loaded rows by search text, rebuilds and customizes
 * the list's columns, and handles the toolbar actions on the selected row. Row actions read the
 * factor ID from the selected item's Tag as an int, so they need a selected row. Column headers
 * drive the other code: the search total and profit report find their columns by header text, and
 * MapHeaderToField turns a header into a field name. Customizing columns rebuilds the full column
 * set, removes the entries listed by CustomShow for this form's title, then reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Classes;
using ValdaLor.Forms;
using LorreRix.Financial;
using LorreRix.Report;
using LorreRix.Tools;
using Classes_c = ValdaLor.Classes.Constants;
using Common;
using Config;
using Formatters;

namespace LorreRix.Factor
{
    public partial class FactorListForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Runs only for the AccountingPlus and AS products, and never for pre-sell factors. The
        /// accessTag picks a word that is put into the statement text; any other tag leaves it
        /// empty.
        /// </summary>
        private void UpdateFactorCounter(int number)
        {
            if (docType == DocTypes.PreSellFactor)
            {
                return;
            }
            if (AppSetup.SelectedSoftware == Classes_c.Softwares.AccountingPlus || AppSetup.SelectedSoftware == Classes_c.Softwares.AS)
            {
                string str = "";
                switch (accessTag)
                {
                    case "fa":
                        {
                            str = "Toman";
                            break;
                        }
                    case "en":
                        {
                            str = "Dollar";
                            break;
                        }
                    case "tr":
                        {
                            str = "Lire";
                            break;
                        }
                    case "az":
                        {
                            str = "Manντ";
                            break;
                        }
                }
                // When AutoStore is 2, a scalar query is run first. Any exception leaves num at 0,
                // and then no update is issued.
                if (ValdaLor.Code.Utils.DisplayData.AutoStore == 2)
                {
                    int num = 0;
                    string query = "" + str + "Factor" + str + "Factor" + "+1=" + number.ToString();
                    try
                    {
                        num = (int)DatabaseHelper.ExecuteScalar(query);
                    }
                    catch
                    {
                    }
                    if (num != 0)
                    {
                        DatabaseHelper.TryExecute("" + str + "Factor" + str + "Factor" + "=" + num.ToString());
                        DatabaseHelper.TryExecute("" + str + "Factor" + str + "Factor" + "=" + num.ToString());
                        return;
                    }
                }
                else
                {
                    // Otherwise a single statement is built from the chosen word and the given
                    // number.
                    DatabaseHelper.TryExecute("" + str + "Factor" + "+1=" + number.ToString());
                }
            }
            return;
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            // The list is hidden while its items are cleared and added again, then shown once the
            // filter is done.
            factorListView.Visible = false;
            ApplySearchFilter();
            factorListView.Visible = true;
        }

        /// <summary>
        /// Finds the first column whose header contains "مبلغ", which stays at -1 if there is none.
        /// It then fills the list from LoadedItems and sums that column over the rows it shows.
        /// </summary>
        private void ApplySearchFilter()
        {
            int num = -1;
            for (int i = 0; i < factorListView.Columns.Count; i++)
            {
                if (factorListView.Columns[i].Text.Contains("مبلغ"))
                {
                    num = i;
                    break;
                }
            }
            double num2 = 0;
            double num3 = 0;
            factorListView.Items.Clear();
            string str = DateFormatter.NormalizeText(SearchBox.Text);
            // An empty search shows every loaded row and uses the precomputed TotalAmount rather
            // than adding the rows up.
            if (string.IsNullOrEmpty(str))
            {
                factorListView.Items.AddRange(LoadedItems.ToArray());
                num2 = TotalAmount;
            }
            else
            {
                foreach (ListViewItem item in LoadedItems)
                {
                    // A row is added once, on its first sub-item whose normalized text contains
                    // the search text; the break stops further matches from adding it again.
                    for (int j = 0; j < item.SubItems.Count; j++)
                    {
                        if (DateFormatter.NormalizeText(item.SubItems[j].Text).Contains(str))
                        {
                            factorListView.Items.Add(item);
                            // The amount is added only when the amount column exists and its text
                            // parses. For example, two matching rows showing 1000 and 2500 give a
                            // total of 3500, while a row with unparsable text is listed but not
                            // counted.
                            if (num < 0 || !double.TryParse(item.SubItems[num].Text, out num3))
                            {
                                break;
                            }
                            num2 += num3;
                            break;

                        }
                    }
                }
            }
            TotalAmountLabel.Text = "جمع فاکتور: " + ValdaLor.Code.Utils.ToNumberStringList(num2, true) + " " + ValdaLor.Controls.CurrencyLabel.Currency;
            totalCountLabel.Text = factorListView.Items.Count.ToString();
            // The paging and row-action buttons are turned off after filtering, so the filtered
            // view offers none of them until something enables them again.
            MovePreviousButton.Enabled = false;
            MoveFirstButton.Enabled = false;
            NextPageButton.Enabled = false;
            PreviousPageButton.Enabled = false;
            FirstPageButton.Enabled = false;
            DeleteAllButton.Enabled = false;
            ReloadButton.Enabled = false;
            ExportButton.Enabled = false;
            EditButton.Enabled = false;
            ArchiveButton.Enabled = false;
            CopyButton.Enabled = false;
            printListButton.Enabled = false;
            ViewButton.Enabled = false;
            PrintButton.Enabled = false;
        }

        private void ToggleFilterPanel(object sender, EventArgs e)
        {
            // Toggles the tool strip, and the arrow image shows which way the next click will go.
            if (mainToolStrip.Visible)
            {
                mainToolStrip.Visible = false;
                toggleFilterButton.Image = global::LorreRix.Properties.Resources.down_1_16;
            }
            else
            {
                mainToolStrip.Visible = true;
                toggleFilterButton.Image = global::LorreRix.Properties.Resources.up_1_16;
            }
        }

        private void OnAutoSizeClick(object sender, EventArgs e)
        {
            ControlTools.ListAutoSizeColumns(factorListView);
        }

        private void OnPrintClick(object sender, EventArgs e)
        {
            // Passes the selected row's factor ID to the print form, shown modally.
            new PostPrintFrom((int)factorListView.SelectedItems[0].Tag).ShowDialog();
        }

        private void OnOpenFinancialClick(object sender, EventArgs e)
        {
            int int_FactorID = (int)factorListView.SelectedItems[0].Tag;
            // Buy and back factors open the Pay list; every other type opens the Received list.
            // Both are filtered to this factor and opened as MDI children of the parent form.
            if (docType == DocTypes.BuyFactor || docType == DocTypes.BackFactor)
            {
                new FinancialListForm(DocTypes.Pay, int_FactorID, accessTag) { MdiParent = ParentForm }.Show();
            }
            else
            {
                new FinancialListForm(DocTypes.Received, int_FactorID, accessTag) { MdiParent = ParentForm }.Show();
            }
        }

        private void OnProfitReportClick(object sender, EventArgs e)
        {
            // Looks for a column whose header is exactly "سود". If there is one, its text for the
            // selected row goes to the report; if not, an empty string is passed.
            int num_FT = -1;
            for (int i = 0; i < factorListView.Columns.Count; i++)
            {
                if (factorListView.Columns[i].Text == "سود")
                {
                    num_FT = i;
                    break;
                }
            }
            string str_FT = "";
            if (num_FT >= 0)
            {
                str_FT = factorListView.SelectedItems[0].SubItems[num_FT].Text;
            }
            new ProfitSellReportForm((int)factorListView.SelectedItems[0].Tag, str_FT) { MdiParent = ParentForm }.Show();
        }

        private void OnToggleMarkClick(object sender, EventArgs e)
        {
            int num = (int)factorListView.SelectedItems[0].Tag;
            ValdaLor.Code.Utils.OpenConnection();
            // 1-IsFinished flips a stored 0 to 1 and a 1 to 0, so each click toggles the mark in
            // the database.
            DatabaseHelper.TryExecute(string.Concat(new string[] { "UPDATE ", accessTag, "Factors SET IsFinished=1-IsFinished WHERE FactorID=", num.ToString() }));
            DatabaseHelper.Connection.Close();
            // The row's icon is switched to match (image 0 when marked, -1 when not) without
            // reloading the list. The selection is then cleared.
            if (factorListView.SelectedItems[0].ImageIndex == 0)
            {
                factorListView.SelectedItems[0].ImageIndex = -1;
            }
            else
            {
                factorListView.SelectedItems[0].ImageIndex = 0;
            }
            factorListView.SelectedItems.Clear();
        }

        private void OnCustomizeColumnsClick(object sender, EventArgs e)
        {
            // The matcher keeps a reference to this form and the current column index, so one
            // predicate can test each column in turn as the loop moves its index.
            ColumnTextMatcher matcher = new ColumnTextMatcher();
            matcher.Form = this;
            using (ShowSettingsForm showSettingsForm = new ShowSettingsForm(Text, columnTexts))
            {
                if (showSettingsForm.ShowDialog() == DialogResult.OK)
                {
                    AutoProgressForm autoProgressForm = new AutoProgressForm();
                    autoProgressForm.Show();
                    factorListView.Visible = false;
                    RebuildColumns();
                    List<CustomShow> list = CustomShow.GetList(base.Text);
                    // Columns are walked from last to first, so removing one does not shift the
                    // indexes still to be visited.
                    for (matcher.ColumnIndex = factorListView.Columns.Count - 1; matcher.ColumnIndex >= 0; matcher.ColumnIndex--)
                    {
                        // The predicate is created on the first pass and reused afterwards. A
                        // column is removed when any CustomShow entry matches it.
                        if (list.FindIndex(matcher.Predicate ?? (matcher.Predicate = new Predicate<CustomShow>(matcher.MatchesColumnText))) >= 0)
                        {
                            factorListView.Columns.RemoveAt(matcher.ColumnIndex);
                        }
                    }
                    ReloadList();
                    autoProgressForm.Close();
                }
            }
        }

        /// <summary>
        /// Removes every column, from the end backwards, then adds 13 fixed columns. Depending on
        /// the document type and product, it adds up to two more.
        /// </summary>
        private void RebuildColumns()
        {
            for (int i = factorListView.Columns.Count - 1; i >= 0; i--)
            {
                factorListView.Columns.RemoveAt(i);
            }
            factorListView.Columns.Add("", 24);
            factorListView.Columns.Add("شماره");
            factorListView.Columns.Add("تاریخ", 90);
            // Buy and return factors get the "فروشنده" header here; all other types get "خریدار".
            if (docType == DocTypes.BuyFactor || docType == DocTypes.ReturnFactor)
            {
                factorListView.Columns.Add("فروشنده", 100);
            }
            else
            {
                factorListView.Columns.Add("خریدار", 100);
            }
            factorListView.Columns.Add("تعداد", 90);
            factorListView.Columns.Add("مبلغ", 100);
            factorListView.Columns.Add("تخفیف", 100);
            factorListView.Columns.Add(ValdaLor.Code.Utils.DisplayData.TaxText + " تخفیف", 100);
            factorListView.Columns.Add("هزینه", 100);
            factorListView.Columns.Add("هزینه کارمزد", 100);
            factorListView.Columns.Add(ValdaLor.Code.Utils.DisplayData.TaxText, 100);
            factorListView.Columns.Add("مانده "+ ValdaLor.Controls.CurrencyLabel.Currency, 100);
            factorListView.Columns.Add("ثبت توسط", 100);
            if (docType != DocTypes.PreSellFactor)
            {
                // For the three accounting products, a second partner column is added. This check
                // uses BuyFactor and BackFactor to choose between the two headers.
                if (AppSetup.SelectedSoftware == Classes_c.Softwares.Accounting || AppSetup.SelectedSoftware == Classes_c.Softwares.AccountingPlus || AppSetup.SelectedSoftware == Classes_c.Softwares.AS)
                {
                    if (docType == DocTypes.BuyFactor || docType == DocTypes.BackFactor)
                    {
                        factorListView.Columns.Add("فروشنده", 100);
                    }
                    else
                    {
                        factorListView.Columns.Add("خریدار", 100);
                    }
                }
            }
            if (docType != DocTypes.PreSellFactor)
            {
                // A storage column is added only for AccountingPlus and AS, and not for pre-sell
                // factors.
                if (AppSetup.SelectedSoftware == Classes_c.Softwares.AccountingPlus || AppSetup.SelectedSoftware == Classes_c.Softwares.AS)
                {
                    factorListView.Columns.Add("انبار", 100);
                }
            }
        }

        /// <summary>
        /// Maps a column header to a field name and returns an empty string for any header it does
        /// not know. Both partner headers map to PartnersID.
        /// </summary>
        private string MapHeaderToField(string colstring)
        {
            string result = "";
            switch (colstring)
            {
                case "شماره":
                    result = "FactorID";
                    break;
                case "تاریخ":
                    result = "FactorDate";
                    break;
                case "فروشنده":
                    result = "PartnersID";
                    break;
                case "خریدار":
                    result = "PartnersID";
                    break;
                case "تعداد":
                    result = "PieceNumber";
                    break;
                case "مبلغ":
                    result = "WholeCost";
                    break;
                case "تخفیف":
                    result = "Discount";
                    break;
                case "هزینه کارمزد":
                    result = "ProcessCost";
                    break;
                // The remaining-amount column is built as "مانده " plus the current currency, so
                // it maps here only when that text equals one of these two cases.
                case "مانده ریالی":
                    result = "RemainCostRiali";
                    break;
                case "مانده بازار آزاد":
                    result = "RemainCostForiegn";
                    break;
                case "ثبت توسط":
                    result = "RegUserID";
                    break;
                case "انبار":
                    result = "StorageID";
                    break;
                case "هزینه":
                    result = "Cost";
                    break;
                case "شماره وضعیت":
                    result = "StateNum";
                    break;
                default:
                    // The tax headers are built from TaxText at run time, so they cannot be
                    // constant case labels and are compared in the default branch instead.
                    if (colstring == ValdaLor.Code.Utils.DisplayData.TaxText + " تخفیف")
                    {
                        result = "TaxDiscount";
                    }
                    if (colstring == ValdaLor.Code.Utils.DisplayData.TaxText)
                    {
                        result = "TaxCost";
                    }
                    break;
            }
            return result;
        }
    }
}
