/*
 * Implements the invoice list's toolbar, list and keyboard commands for one document type held in
 * docType. Report titles are built by chained text replacements chosen by docType, and the
 * selection drives which toolbar buttons are enabled. Key combinations are routed to the add,
 * edit, delete and print handlers. Add and edit open a dialog that depends on docType and reload
 * the list only when it returns OK. Delete works through every selected item on a single opened
 * connection and then reloads. The handlers share docType, accessTag, userAccess and
 * factorListView, and the ones that read SelectedItems[0] need at least one selected item.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using ValdaLor.Code;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;
using System.Data.OleDb;
using Strings;
using Config;
using Common;

namespace LorreRix.Factor
{
    public partial class FactorListForm : LocalForm
    {
        #region + Methods +
        /// <summary>
        /// Starts from one base string and rewrites it with Replace calls picked by docType: four
        /// for SellFactor, three for ReturnFactor and two for BackFactor. Each Replace works on the
        /// result of the one before, so the order of the calls matters. PreSellFactor drops the
        /// base string and takes GetPreSellTitle instead. Any other type, BuyFactor included, gets
        /// the base string unchanged.
        /// </summary>
        private string GetReportTitle()
        {
            string selectText = StringTable.Get(unchecked(938169577 - 1329908945) ^ -390944402);
            if (docType == DocTypes.SellFactor)
            {
                selectText = selectText.Replace(StringTable.Get(488126055 ^ 487332147), StringTable.Get(-45228902 ^ -44436502));
                selectText = selectText.Replace(StringTable.Get(-999641371 >> 2 ^ -249826047), StringTable.Get(-887516904 ^ 710915241 ^ -515409249));
                selectText = selectText.Replace(StringTable.Get(-898737382 ^ 1976526601 ^ -1080009333), StringTable.Get(-1313072966 ^ -1312982338));
                selectText = selectText.Replace(StringTable.Get(-2100402343 ^ -2099623783), StringTable.Get(352596642 ^ 353377602));
            }
            else if (docType == DocTypes.ReturnFactor)
            {
                selectText = selectText.Replace(StringTable.Get(-705586786 ^ 657692786 ^ -222077100), StringTable.Get(1326547134 ^ 1326506046));
                selectText = selectText.Replace(StringTable.Get(99225238 >> 5 ^ 3027436), StringTable.Get(154543328 ^ 1201443555 ^ 1319883783));
                selectText = selectText.Replace(StringTable.Get(310633201 ^ 311938353), StringTable.Get(-255955149 ^ -257269965));
            }
            else if (docType == DocTypes.BackFactor)
            {
                selectText = selectText.Replace(StringTable.Get(1623489700 ^ 1623532060), StringTable.Get(unchecked(-1182281814 + -1661086953) ^ 1451541455));
                selectText = selectText.Replace(StringTable.Get((-1284834497 - 135821930) ^ -1421431019), StringTable.Get(-1162679661 ^ -1163470157));
            }
            else if (docType == DocTypes.PreSellFactor)
            {
                // docType is PreSellFactor at this point, so only the PreSellFactor branch of
                // GetPreSellTitle has an effect on this path.
                selectText = GetPreSellTitle();
            }

            return selectText;
        }

        /// <summary>
        /// Follows the same pattern as GetReportTitle but uses a different base string and one or
        /// two replacements per type. A docType with no branch here, such as BuyFactor, returns the
        /// base string as read.
        /// </summary>
        private string GetPreSellTitle()
        {
            string selectText = StringTable.Get(1558912090 ^ 1560226842);
            if (docType == DocTypes.SellFactor)
            {
                selectText = selectText.Replace(StringTable.Get(-1728573076 ^ -564923689 ^ 1185594627), StringTable.Get(unchecked(60869803 + -2034337399) ^ -1973544678));
                selectText = selectText.Replace(StringTable.Get(139606148 << 5 ^ 173222336), StringTable.Get(1624127018 << 4 ^ 217537526));
            }
            else if (docType == DocTypes.ReturnFactor)
            {
                selectText = selectText.Replace(StringTable.Get(139606148 << 5 ^ 172379704), StringTable.Get(-186331871 ^ -186274399));
            }
            else if (docType == DocTypes.BackFactor)
            {
                selectText = selectText.Replace(StringTable.Get(-2060808429 ^ -2060725845), StringTable.Get(unchecked(60869803 + -2034337399) ^ -1973541062));
            }
            else if (docType == DocTypes.PreSellFactor)
            {
                selectText = selectText.Replace(StringTable.Get(-5283729 ^ -5357865), StringTable.Get(-1148241575 ^ -1148295561));
                selectText = selectText.Replace(StringTable.Get(~-977369140 ^ 978665843), StringTable.Get(-1058509678 ^ -1566037297 ^ 1649704957));
            }

            return selectText;
        }
        #endregion

        #region + List View +
        /// <summary>
        /// The first column click creates the comparer, and later clicks reuse it and pass it the
        /// new column index. The cast in the else branch expects the sorter to be a
        /// ListViewItemComparer; any other IComparer set on the list would throw
        /// InvalidCastException here.
        /// </summary>
        private void SortListByColumn(object sender, ColumnClickEventArgs e)
        {
            if (factorListView.ListViewItemSorter == null)
            {
                factorListView.ListViewItemSorter = new ListViewItemComparer(e.Column);
            }
            else
            {
                ((ListViewItemComparer)factorListView.ListViewItemSorter).UpdateComparer(e.Column);
            }

            factorListView.Sort();
        }

        private void UpdateToolbarState(object sender, EventArgs e)
        {
            // The value -1 means no column header matched either status caption, and the status
            // check further down is then skipped.
            int statusColumnIndex = -1;
            for (int i = 0; i < factorListView.Columns.Count; i++)
            {
                // A column is taken as the status column if its header text equals either of two
                // captions, and the break keeps the first match.
                if (factorListView.Columns[i].Text == StringTable.Get(unchecked(-1740300855 - 379479391) ^ -2119839538) || factorListView.Columns[i].Text == StringTable.Get(~416100451 ^ -416176192))
                {
                    statusColumnIndex = i;
                    break;
                }
            }

            // With at least one selected item, every button is first enabled and then only
            // CopyButton may be turned back off. With no selection, all of them are disabled.
            if (factorListView.SelectedItems.Count > 0)
            {
                MoveFirstButton.Enabled = MovePreviousButton.Enabled = NextPageButton.Enabled = PreviousPageButton.Enabled = FirstPageButton.Enabled = true;
                DeleteAllButton.Enabled = ReloadButton.Enabled = ExportButton.Enabled = EditButton.Enabled = true;
                CopyButton.Enabled = ArchiveButton.Enabled = printListButton.Enabled = ViewButton.Enabled = PrintButton.Enabled = true;
                // The early return leaves every other button enabled and only blocks copying for
                // these software editions and for pre-sell documents.
                if (AppSetup.SelectedSoftware == Constants.Softwares.Factor || AppSetup.SelectedSoftware == Constants.Softwares.Asset
                    || AppSetup.SelectedSoftware == Constants.Softwares.Taxpayer || docType == DocTypes.PreSellFactor)
                {
                    CopyButton.Enabled = false;
                    return;
                }
                // The index guard prevents reading SubItems[-1]. Only the first selected item's
                // status is compared, so the state of later selected items has no effect on
                // CopyButton.
                if (statusColumnIndex >= 0 &&
                    (factorListView.SelectedItems[0].SubItems[statusColumnIndex].Text == StringTable.Get(-1148241575 ^ -1148873303) ||
                     factorListView.SelectedItems[0].SubItems[statusColumnIndex].Text == StringTable.Get(-1139466716 >> 1 ^ -570416178)))
                {
                    CopyButton.Enabled = false;
                    return;
                }
            }
            else
            {
                MoveFirstButton.Enabled = MovePreviousButton.Enabled = NextPageButton.Enabled = PreviousPageButton.Enabled = FirstPageButton.Enabled = false;
                DeleteAllButton.Enabled = ReloadButton.Enabled = ExportButton.Enabled = EditButton.Enabled = false;
                CopyButton.Enabled = ArchiveButton.Enabled = printListButton.Enabled = ViewButton.Enabled = PrintButton.Enabled = false;
            }
        }
        #endregion

        #region + Form +
        private void HandleShortcutKeys(object sender, KeyEventArgs e)
        {
            // The first if/else chain runs whether or not anything is selected. F5 clears the
            // search text before reloading so the reload is not narrowed by an old search.
            if (e.KeyCode == Keys.F5)
            {
                SearchBox.Text = "";
                ReloadList();
            }
            else if (e.Control && e.KeyCode == Keys.N)
            {
                AddFactor(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.S && viewButton.Enabled)
            {
                OpenPrintSettings(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.F)
            {
                SearchBox.Focus();
            }

            // This second chain is separate from the first one and runs only with a selection,
            // because its handlers read SelectedItems[0].
            if (factorListView.SelectedItems.Count > 0)
            {
                if (e.Control && e.KeyCode == Keys.E)
                {
                    EditFactor(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    DeleteFactors(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.P)
                {
                    PrintFactor(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Q)
                {
                    PrintFactorDetails(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.R)
                {
                    PrintFactor_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.O)
                {
                    // Ctrl+O does nothing in the Factor and Taxpayer editions.
                    if (AppSetup.SelectedSoftware != Constants.Softwares.Factor && AppSetup.SelectedSoftware != Constants.Softwares.Taxpayer)
                    {
                        PrintDocument_Click(sender, e);
                    }
                }
                else if (e.Control && e.KeyCode == Keys.C)
                {
                    CopyFactor_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.M)
                {
                    SendSms_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.T)
                {
                    // For pre-sell documents Ctrl+T approves. Otherwise it creates a store
                    // document, but only in the AccountingPlus and AS editions. In any other case
                    // the key is ignored.
                    if (docType == DocTypes.PreSellFactor)
                    {
                        ApproveFactor_Click(sender, e);
                    }
                    else if (AppSetup.SelectedSoftware == Constants.Softwares.AccountingPlus || AppSetup.SelectedSoftware == Constants.Softwares.AS)
                    {
                        CreateStoreDocument_Click(sender, e);
                    }
                }
                else if (e.Control && e.KeyCode == Keys.G)
                {
                    // Ctrl+G works only for sell invoices. Ctrl+V below also needs that docType,
                    // and in addition needs ArchiveButton to be visible.
                    if (docType == DocTypes.SellFactor)
                    {
                        OnPrintClick(sender, e);
                    }
                }
                else if (e.Control && e.KeyCode == Keys.V && ArchiveButton.Visible)
                {
                    if (docType == DocTypes.SellFactor)
                    {
                        OnProfitReportClick(sender, e);
                    }
                }
                else if (e.Control && e.KeyCode == Keys.Y && docType != DocTypes.PreSellFactor)
                {
                    OnOpenFinancialClick(sender, e);
                }
            }
        }

        private void ApplyDateRange(object sender, EventArgs e)
        {
            // Index 0 leaves both pickers as they are. Any higher index starts both dates at
            // today, and Utils.SetDates then adjusts them through the ref arguments according to
            // that index.
            if (sortComboBox.SelectedIndex > 0)
            {
                Nullable<DateTime> dt1 = new Nullable<DateTime>(DateTime.Today);
                Nullable<DateTime> dt2 = new Nullable<DateTime>(DateTime.Today);
                Utils.SetDates(sortComboBox.SelectedIndex, ref dt1, ref dt2);
                FromDatePicker.Value = dt1;
                ToDatePicker.Value = dt2;
            }
        }

        private void ClearSearchAndReload(object sender, EventArgs e)
        {
            SearchBox.Text = "";
            ReloadList();
        }

        private void ReloadIfUnderLimit(object sender, EventArgs e)
        {
            // Filtering is skipped only when a positive limit is set and more items are loaded
            // than the limit allows. For example, with SearchCount 500, 800 loaded items return
            // early while 300 go on to ApplySearchFilter. A SearchCount of 0 or less always
            // filters.
            if (Utils.DisplayData.SearchCount > 0 && LoadedItems.Count > Utils.DisplayData.SearchCount)
            {
                return;
            }
            ApplySearchFilter();
        }
        #endregion

        #region + Buttons +
        private void AddFactor(object sender, EventArgs e)
        {
            // The method stops here when HasAccess returns false for AccessRules.Add. The id 0
            // passed below is the only difference from EditFactor's constructor calls.
            if (!userAccess.HasAccess(AccessRules.Add, true)) return;

            Form frmAdd;
            if (docType == DocTypes.BuyFactor)
            {
                frmAdd = new BuyAddForm(0, StringTable.Get(unchecked(852692946 + 252687267) ^ 1105927163));
            }
            else if (docType == DocTypes.SellFactor)
            {
                frmAdd = new SellAddForm(0, StringTable.Get(-863996065 << 4 ^ -938562178));
            }
            else if (docType == DocTypes.ReturnFactor)
            {
                frmAdd = new ReturnAddForm(0, StringTable.Get(-555002266 ^ -555577624));
            }
            else if (docType == DocTypes.PreSellFactor)
            {
                frmAdd = new PreSellAddForm(0, StringTable.Get(99225238 >> 5 ^ 2525434));
            }
            else
            {
                frmAdd = new BackAddForm(0, StringTable.Get(1396272837 ^ 1395701323));
            }

            if (frmAdd.ShowDialog() == DialogResult.OK)
            {
                ReloadList();
            }
        }

        private void EditFactor(object sender, EventArgs e)
        {
            if (!userAccess.HasAccess(AccessRules.Edit, true)) return;

            int factorId;
            // This needs a selected item, since SelectedItems[0] throws with an empty selection.
            // The item's Tag must hold a boxed int for the cast to succeed.
            factorId = (int)factorListView.SelectedItems[0].Tag;

            Form frmEdit;
            if (docType == DocTypes.BuyFactor)
            {
                frmEdit = new BuyAddForm(factorId, StringTable.Get(1005874251 << 3 ^ -542465644));
            }
            else if (docType == DocTypes.SellFactor)
            {
                frmEdit = new SellAddForm(factorId, StringTable.Get(unchecked(-1907073921 + -2048508688) ^ 338909859));
            }
            else if (docType == DocTypes.ReturnFactor)
            {
                frmEdit = new ReturnAddForm(factorId, StringTable.Get(760530101 ^ 761071481));
            }
            else if (docType == DocTypes.PreSellFactor)
            {
                frmEdit = new PreSellAddForm(factorId, StringTable.Get(-2100402343 ^ -2100845419));
            }
            else
            {
                frmEdit = new BackAddForm(factorId, StringTable.Get(unchecked(60869803 + -2034337399) ^ -1974041096));
            }

            if (frmEdit.ShowDialog() == DialogResult.OK)
            {
                ReloadList();
            }
        }

        private void DeleteFactors(object sender, EventArgs e)
        {
            if (!userAccess.HasAccess(AccessRules.Delete, true)) return;

            // Nothing is opened or deleted unless the user answers Yes. A single connection is
            // opened once for the whole batch and closed after the loop.
            if (MessageBoxFa.Show(StringTable.Get(-1465365746 ^ -1465787446), StringTable.Get(unchecked(237508305 - -1858200092) ^ 2095673779), MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
            {
                Utils.OpenConnection();
                for (int i = 0; i < factorListView.SelectedItems.Count; i++)
                {
                    int factorId;
                    factorId = (int)factorListView.SelectedItems[i].Tag;

                    // The finance cleanup runs only outside the Factor and Taxpayer editions and
                    // only for documents that are not pre-sell. The deletes from the unnumbered
                    // comment's line onward run for every selected item.
                    if (AppSetup.SelectedSoftware != Constants.Softwares.Factor && AppSetup.SelectedSoftware != Constants.Softwares.Taxpayer && docType != DocTypes.PreSellFactor)
                    {
                        // Only a return value of 0 from FinanceDelete leads to the record lookup
                        // below. Any other value skips it.
                        if (ValdaLor.Classes.Finance.FinanceDelete(accessTag, factorId) == 0)
                        {
                            OleDbDataReader reader = new OleDbCommand(StringTable.Get(-1386716213 << 6 ^ 1444911936) + accessTag + StringTable.Get(312381408 ^ 312075330) + accessTag + StringTable.Get(-887516904 ^ 710915241 ^ -515828141) + factorId.ToString(), DatabaseHelper.Connection).ExecuteReader();
                            // The result of Read is not checked, so the query must return a row
                            // for the column reads that follow to succeed.
                            reader.Read();

                            // Each value goes through ToString and then Parse, so a null or badly
                            // formatted field throws FormatException. The date and amount parse
                            // with the current culture.
                            int docNumber = int.Parse(reader[StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2051169961)].ToString());
                            DateTime docDate = DateTime.Parse(reader[accessTag + StringTable.Get(unchecked(1761608187 + -1480506042) ^ 281516479)].ToString());
                            double docAmount = double.Parse(reader[accessTag + StringTable.Get(-1106657527 ^ -1106342669)].ToString());
                            int financeFlag = int.Parse(reader[accessTag + StringTable.Get(-1713910655 ^ -1715180211)].ToString());
                            // The reader is closed before the next command is created on the same
                            // connection.
                            reader.Close();

                            // The finance-table command runs only when the flag column holds a
                            // value other than zero.
                            if (financeFlag != 0)
                            {
                                string financeTable = ValdaLor.Classes.Finance.GetFinanceFactor(accessTag);
                                OleDbCommand command = new OleDbCommand(StringTable.Get(1558912090 ^ 1560225202) + financeTable + StringTable.Get(unchecked(2052491022 - -537596832) ^ -1703567232) + financeTable + StringTable.Get(1919819027 ^ -1045401791 ^ -1278588888) + financeTable + StringTable.Get(394593515 << 1 ^ 790508406), DatabaseHelper.Connection);
                                // OleDb binds parameters by position, not by name, so these three
                                // AddWithValue calls must stay in the order their placeholders
                                // appear in the command text.
                                command.Parameters.AddWithValue(StringTable.Get(-418823352 ^ -418692782), docNumber);
                                command.Parameters.AddWithValue(StringTable.Get(154543328 ^ 1201443555 ^ 1319845115), docDate);
                                command.Parameters.AddWithValue(StringTable.Get(991556403 ^ -2117968393 ^ -1161169146), docAmount);
                                command.ExecuteNonQuery();
                            }
                        }
                    }

                    // Each invoice's rows and voucher are deleted before its other records. The two
                    // commands below use the same accessTag prefix and factorId.
                    DeleteFactorRows(factorId);
                    LorreRix.Evidence.FinanceAddForm.DeleteVoucher(docType, factorId);

                    // Both commands build their table names from accessTag and put factorId at the
                    // end of the SQL text.
                    DatabaseHelper.ExecuteCommand(StringTable.Get(1984844393 ^ 1984510273) + accessTag + StringTable.Get(-750475257 ^ -750533723) + accessTag + StringTable.Get(-45228902 ^ -45420680) + factorId.ToString());
                    DatabaseHelper.ExecuteCommand(StringTable.Get(unchecked(-1182281814 + -1661086953) ^ 1451411945) + accessTag + StringTable.Get(-378817279 ^ -379506997) + accessTag + StringTable.Get(-1974471774 ^ -1974943680) + factorId.ToString());
                    // The extra delete applies only outside the Factor edition and only to sell or
                    // back documents. Other types add no third command.
                    if (AppSetup.SelectedSoftware != Constants.Softwares.Factor)
                    {
                        if (docType == DocTypes.SellFactor)
                        {
                            DatabaseHelper.ExecuteCommand(StringTable.Get(-863996065 << 4 ^ -938258638) + factorId.ToString());
                        }
                        else if (docType == DocTypes.BackFactor)
                        {
                            DatabaseHelper.ExecuteCommand(StringTable.Get(364158991 << 2 ^ 1455864578) + factorId.ToString());
                        }
                    }

                }

                // The connection is closed only after every selected item is processed, and then
                // the list is reloaded once.
                DatabaseHelper.Connection.Close();

                ReloadList();
            }
        }

        private void PrintFactor(object sender, EventArgs e)
        {
            // Both print handlers pass the first selected item's id and docType and differ only in
            // the second argument, 1 here and 2 in PrintFactorDetails. Both therefore need a
            // selection.
            FactorPrintForm frmReport = new FactorPrintForm((int)factorListView.SelectedItems[0].Tag, 1, docType);
            frmReport.ShowDialog();
        }

        private void PrintFactorDetails(object sender, EventArgs e)
        {
            FactorPrintForm frmReport = new FactorPrintForm((int)factorListView.SelectedItems[0].Tag, 2, docType);
            frmReport.ShowDialog();
        }

        private void OpenPrintSettings(object sender, EventArgs e)
        {
            // Unlike the print handlers, this does not depend on the list selection, and nothing
            // is reloaded after the dialog closes.
            Setting.PrintSettingForm frm = new Setting.PrintSettingForm();
            frm.ShowDialog();
        }
        #endregion
    }
}
