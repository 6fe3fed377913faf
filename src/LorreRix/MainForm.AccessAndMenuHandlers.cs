/*
 * Hides menu, toolbar and image-context-menu entries according to the signed-in user's access
 * list, and holds the click handlers that open each child window. For the user whose ID is 1,
 * ApplyUserAccess changes nothing. For any other user it hides a fixed set of items, then hides
 * each item whose Tag matches an access entry whose first flag is set, and finally hides top-level
 * menus left with no enabled entry. Most list and settings handlers first call ActivateOpenChild
 * with a string-table key and build a new form only when it returns true; reports and several
 * financial lists always build a fresh form. Forms given MdiParent = this open as non-modal
 * children inside the main window, while the rest use ShowDialog and block until closed.
 */
using System;
using System.Windows.Forms;
using ValdaLor.Forms;
using ValdaLor.Controls;
using ValdaLor.Classes;
using LorreRix.Framework;
using LorreRix.Tools;
using LorreRix.Setting;
using LorreRix.Backup;
using LorreRix.About;
using LorreRix.Products;
using LorreRix.Factor;
using LorreRix.Storehouse;
using LorreRix.Report;
using LorreRix.Evidence;
using LorreRix.Financial;
using LorreRix.Dafater;

namespace LorreRix
{
    public partial class MainForm : LocalForm
    {
        /// <summary>
        /// Works in three passes that must keep this order: fixed items, then per-entry matching,
        /// then the empty-menu sweep. The sweep reads the Enabled state that the first two passes
        /// leave behind. Apart from MenuItem141, the method only ever hides items, so running it
        /// again for a user with more rights would not bring hidden items back.
        /// </summary>
        private void ApplyUserAccess()
        {
            // Only the top-level menus before the last six are scanned. With 10 top-level items,
            // itmCnt is 4, so indexes 0 to 3 are checked and the last six are never touched here.
            // With fewer than six items the count is negative and both menu loops are skipped.
            int itmCnt = menuStrip1.Items.Count - 6;
            // For user ID 1 the whole block is skipped, so every item keeps the state set in the
            // designer.
            if (User.CurrentUser.ID != 1)
            {
                // These eight items are withheld from every other user whatever the access list
                // says. Any of them that sits under a scanned menu also counts as not enabled in
                // the empty-menu sweep below.
                MenuItem140.Visible = MenuItem140.Enabled = false;
                MenuItem76.Visible = MenuItem76.Enabled = false;
                MenuItem03.Visible = MenuItem03.Enabled = false;
                MenuItem127.Visible = MenuItem127.Enabled = false;
                MenuItem128.Visible = MenuItem128.Enabled = false;
                MenuItem129.Visible = MenuItem129.Enabled = false;
                MenuItem145.Visible = MenuItem145.Enabled = false;
                MenuItem126.Visible = MenuItem126.Enabled = false;
                // Each access entry is compared by FormTag against the Tag of menu sub-items,
                // toolbar buttons and context-menu items. An entry whose first TypesEnable flag is
                // false leaves its matching items as they are, and no entry ever shows an item
                // again.
                foreach (UserAccess ua in User.CurrentUser.AccessList)
                {
                    for (int i = 0; i < itmCnt; i++)
                    {
                        // Only the first level of drop-down items is compared, and deeper nested
                        // items are not visited. The cast requires every scanned top-level item
                        // and sub-item to be a ToolStripMenuItem.
                        ToolStripMenuItem mi = (ToolStripMenuItem)menuStrip1.Items[i];
                        for (int j = 0; j < mi.DropDownItems.Count; j++)
                        {
                            ToolStripMenuItem submi = (ToolStripMenuItem)mi.DropDownItems[j];
                            // A sub-item with no Tag or an empty Tag never matches, even when an
                            // entry's FormTag is empty. This loop has no break, unlike the toolbar
                            // and context-menu loops, so every sub-item carrying the same tag is
                            // hidden.
                            if (submi.Tag != null &&
                            submi.Tag.ToString() != "" &&
                            submi.Tag.ToString() == ua.FormTag)
                                if (ua.TypesEnable[0])
                                {
                                    submi.Visible = false;
                                    submi.Enabled = false;
                                }
                        }
                    }
                    // Toolbar buttons are matched by tag in the same way, but the loop stops at
                    // the first button it hides. If several buttons share one tag, only the first
                    // of them is hidden for that entry.
                    for (int i = 0; i < MainToolbar.Items.Count; i++)
                    {
                        ToolStripButton mi = (ToolStripButton)MainToolbar.Items[i];
                        if (mi.Tag.ToString() == ua.FormTag
                            )
                        {
                            if (ua.TypesEnable[0])
                            {
                                mi.Visible = false;
                                mi.Enabled = false;
                                break;
                            }
                        }
                    }
                    // The image context menu follows the toolbar's rule: it stops after the first
                    // hidden item, so one access entry hides at most one item here.
                    for (int i = 0; i < ImageContextMenu.Items.Count; i++)
                    {
                        ToolStripMenuItem mi = (ToolStripMenuItem)ImageContextMenu.Items[i];

                        if (mi.Tag.ToString() == ua.FormTag)
                        {
                            if (ua.TypesEnable[0])
                            {
                                mi.Visible = false;
                                mi.Enabled = false;
                                break;
                            }
                        }
                    }
                }
                // Once every entry has been applied, a top-level menu stays visible only if at
                // least one of its sub-items is still enabled. For example, take a menu with three
                // sub-items: two disabled by the access list and a third whose text equals the
                // string-table entry below. For that menu fnd stays false and the menu is hidden.
                for (int i = 0; i < itmCnt; i++)
                {
                    ToolStripMenuItem mi = (ToolStripMenuItem)menuStrip1.Items[i];
                    bool fnd = false;
                    for (int j = 0; j < mi.DropDownItems.Count; j++)
                    {
                        ToolStripMenuItem submi = (ToolStripMenuItem)mi.DropDownItems[j];
                        // A sub-item whose text equals this string-table entry is skipped, so its
                        // Enabled state can neither keep its parent visible nor count against it.
                        if (submi.Text == Strings.StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -221952238)) continue;
                        if (submi.Enabled)
                        {
                            fnd = true;
                        }
                    }
                    // Only Visible is cleared, and the top-level menu's own Enabled state is left
                    // unchanged.
                    if (!fnd)
                    {
                        mi.Visible = false;
                    }
                }
                // Copies MenuItem84's final Enabled state into both MenuItem141.Visible and
                // MenuItem141.Enabled, so this line must come after the passes that may disable
                // MenuItem84. It is the only line in the method that can set an item back to
                // visible.
                MenuItem141.Visible = MenuItem141.Enabled = MenuItem84.Enabled;
            }

        }

        /// <summary>
        /// A new PersonListForm is built only when ActivateOpenChild returns true for this
        /// handler's string-table key; otherwise the handler does nothing more.
        /// </summary>
        void OpenPersonList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1171004774)))
            {
                Form ctrl = new PersonListForm();
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        /// <summary>
        /// Close raises the form's FormClosing and FormClosed events, so this menu exit takes the
        /// same path as closing the window itself.
        /// </summary>
        void ExitApplication(object sender, EventArgs e)
        {
            this.Close();
        }

        void OpenUserList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(1352376039 >> 5 ^ 42830177)))
            {
                Form ctrl = new UserListForm();
                // MdiParent is set before Show, so the form opens inside the main window instead
                // of as a separate top-level window.
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }
        /// <summary>
        /// The about window is modal: ShowDialog blocks this handler until it closes. It is not
        /// made an MDI child, even though the same ActivateOpenChild check guards it.
        /// </summary>
        void ShowAbout(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-332884060)) ^ 333331950)))
            {
                About.AboutForm wind = new About.AboutForm();
                wind.ShowDialog();
            }
        }

        private void ShowValdaLorInfo(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1950594795)))
            {
                About.ValdaLorForm wind = new About.ValdaLorForm();
                wind.ShowDialog();
            }
        }

        /// <summary>
        /// Backup and restore are shown modally, so no other child window can be used while either
        /// one is open.
        /// </summary>
        private void ShowBackup(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1432003518)))
            {
                Backup.BackupForm wind = new Backup.BackupForm();
                wind.ShowDialog();
            }
        }

        private void ShowRestore(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -892219524)))
            {
                Backup.RestoreForm wind = new Backup.RestoreForm();
                wind.ShowDialog();
            }
        }

        void OpenBankList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(1707867869 ^ 1707713763)))
            {
                Form ctrl = new BankListForm();
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        void OpenProductList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150792284)))
            {
                Form ctrl = new ProductListForm();
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        void OpenProductGroupList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(-170350901 ^ -170197515)))
            {
                Form ctrl = new GroupListForm();
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        /// <summary>
        /// The buy, sell, pre-sell and back factor list handlers all build FactorListForm and
        /// differ only in the DocTypes value passed in.
        /// </summary>
        private void OpenBuyFactorList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118579000)))
            {
                Form ctrl = new FactorListForm(ValdaLor.Code.DocTypes.BuyFactor);
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }
        private void OpenSubProductList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545105428)))
            {
                Form ctrl = new SubListForm();
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        private void OpenSellFactorList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(unchecked(-1740300855 - 379479391) ^ -2119877718)))
            {
                Form ctrl = new FactorListForm(ValdaLor.Code.DocTypes.SellFactor);
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        /// <summary>
        /// Report handlers skip the ActivateOpenChild check, so each click creates another report
        /// window and several can be open at the same time.
        /// </summary>
        private void ShowPersonReport(object sender, EventArgs e)
        {
            Form ctrl = new PersonReportForm();
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void ShowProductInventoryReport(object sender, EventArgs e)
        {
            Form ctrl = new ProductInvReportForm();
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void ShowKardexReport(object sender, EventArgs e)
        {
            Form ctrl = new KardeksInvReportForm();
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        /// <summary>
        /// The buy, sell and back factor reports reuse AllFactorReportForm and differ only in the
        /// DocTypes argument.
        /// </summary>
        private void ShowBuyFactorReport(object sender, EventArgs e)
        {
            Form ctrl = new AllFactorReportForm(ValdaLor.Code.DocTypes.BuyFactor);
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void ShowSellFactorReport(object sender, EventArgs e)
        {
            Form ctrl = new AllFactorReportForm(ValdaLor.Code.DocTypes.SellFactor);
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        /// <summary>
        /// SellCheckListForm is built with 0 and an empty string. BuyCheckListForm and the
        /// FinancialListForm handlers below receive the same pair.
        /// </summary>
        private void OpenSellCheckList(object sender, EventArgs e)
        {
            Form ctrl = new SellCheckListForm(0, "");
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        /// <summary>
        /// The pre-sell list is guarded like the buy and sell lists, unlike the unguarded check
        /// lists on either side of it.
        /// </summary>
        private void OpenPreSellFactorList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(-1523400581 ^ -1523497937)))
            {
                Form ctrl = new FactorListForm(ValdaLor.Code.DocTypes.PreSellFactor);
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        private void OpenBuyCheckList(object sender, EventArgs e)
        {
            Form ctrl = new BuyCheckListForm(0, "");
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void OpenTellList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(unchecked(1761608187 + -1480506042) ^ 281223669)))
            {
                Form ctrl = new TellListForm();
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        /// <summary>
        /// The debtor, creditor, received, pay and cost lists all reuse FinancialListForm with the
        /// same 0 and empty-string arguments. They differ only in DocTypes, and none of them is
        /// guarded by ActivateOpenChild.
        /// </summary>
        private void OpenDebtorList(object sender, EventArgs e)
        {
            Form ctrl = new FinancialListForm(ValdaLor.Code.DocTypes.Debtor, 0, "");
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void OpenCreditorList(object sender, EventArgs e)
        {
            Form ctrl = new FinancialListForm(ValdaLor.Code.DocTypes.Creditor, 0, "");
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void OpenAllBankList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(-2060808429 ^ -2060916733)))
            {
                Form ctrl = new AllBankListForm();
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        private void OpenReceivedList(object sender, EventArgs e)
        {
            Form ctrl = new FinancialListForm(ValdaLor.Code.DocTypes.Received, 0, "");
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void OpenPayList(object sender, EventArgs e)
        {
            Form ctrl = new FinancialListForm(ValdaLor.Code.DocTypes.Pay, 0, "");
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void OpenCostList(object sender, EventArgs e)
        {
            Form ctrl = new FinancialListForm(ValdaLor.Code.DocTypes.Cost, 0, "");
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        /// <summary>
        /// The transfer list is guarded, while its report below is not.
        /// </summary>
        private void OpenTransferList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(-170350901 ^ -170198535)))
            {
                Form ctrl = new TransferListForm();
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        private void ShowTransferReport(object sender, EventArgs e)
        {
            Form ctrl = new TransferReportForm();
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        /// <summary>
        /// The received and pay finance reports share AllFinanceReportForm and differ only in
        /// DocTypes.Received versus DocTypes.Pay.
        /// </summary>
        private void ShowReceivedFinanceReport(object sender, EventArgs e)
        {
            Form ctrl = new AllFinanceReportForm(ValdaLor.Code.DocTypes.Received);
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void ShowPayFinanceReport(object sender, EventArgs e)
        {
            Form ctrl = new AllFinanceReportForm(ValdaLor.Code.DocTypes.Pay);
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void ShowCostReport(object sender, EventArgs e)
        {
            Form ctrl = new CostReportForm();
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void ShowBankReport(object sender, EventArgs e)
        {
            Form ctrl = new BankReportForm();
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void ShowProfitReport(object sender, EventArgs e)
        {
            Form ctrl = new ProfitReportForm();
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        /// <summary>
        /// This is the only handler with an else branch. When ActivateOpenChild returns false,
        /// OpenSettingsPage(0) runs instead of the handler simply doing nothing. Both
        /// MainSettingsForm and OpenSettingsPage receive 0.
        /// </summary>
        private void OpenMainSettings(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33741198)))
            {
                Form ctrl = new ValdaLor.Forms.MainSettingsForm(0);
                ctrl.MdiParent = this;
                ctrl.Show();
            }
            else
                OpenSettingsPage(0);
        }

        private void OpenReminderList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1727898091)))
            {
                Form ctrl = new ReminderListForm();
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        /// <summary>
        /// Activation is modal and has no ActivateOpenChild check. Its three arguments are read
        /// from ValdaLor.EasyLock, AppConfig.ConfigFlags and Common.DatabaseHelper at the moment of
        /// the click.
        /// </summary>
        private void ShowActivation(object sender, EventArgs e)
        {
            Activation.ActivationForm af = new Activation.ActivationForm(ValdaLor.EasyLock.ActivationType.Extension, AppConfig.ConfigFlags.DisplaySettings2, Common.DatabaseHelper.sImHxXlnrC);
            af.ShowDialog();
        }

        /// <summary>
        /// Both PDF handlers build a PdfForm from two string-table lookups each and open it as a
        /// non-modal MDI child under its own guard.
        /// </summary>
        private void ShowPdfGuide(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(11050499 ^ 10603495)))
            {
                Form ctrl = new PdfForm(Strings.StringTable.aoCfdEPgSSX(1623489700 ^ 1624058542), Strings.StringTable.aoCfdEPgSSX(-158507743 ^ -159119163));
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        private void ShowPdfTutorial(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834524311)))
            {
                Form ctrl = new PdfForm(Strings.StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -221554772), Strings.StringTable.aoCfdEPgSSX(-43166158 ^ -43778004));
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        /// <summary>
        /// UpdateForm is created with false and shown modally. While it is showing, the main window
        /// accepts no input, so a second copy cannot be opened from the menu.
        /// </summary>
        private void ShowUpdate(object sender, EventArgs e)
        {
            UpdateForm wnd = new UpdateForm(false);
            wnd.ShowDialog();
        }

        /// <summary>
        /// Like the other guarded list handlers, a false result from ActivateOpenChild means no
        /// CostTypeListForm is created.
        /// </summary>
        private void OpenCostTypeList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(1570277292 ^ 1570430264)))
            {
                Form ctrl = new CostTypeListForm();
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        private void OpenBackFactorList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(-1506628674 ^ -1506725988)))
            {
                Form ctrl = new FactorListForm(ValdaLor.Code.DocTypes.BackFactor);
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        /// <summary>
        /// The back factor report is unguarded, like the buy and sell factor reports that share
        /// AllFactorReportForm.
        /// </summary>
        private void ShowBackFactorReport(object sender, EventArgs e)
        {
            Form ctrl = new AllFactorReportForm(ValdaLor.Code.DocTypes.BackFactor);
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void OpenUnitList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(-1400121827 ^ -1400271801)))
            {
                Form ctrl = new UnitListForm();
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        /// <summary>
        /// The store list and the store-product list below each run behind their own
        /// ActivateOpenChild check.
        /// </summary>
        private void OpenStoreList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(-2086315937 ^ -2086206935)))
            {
                Form ctrl = new StoreListForm();
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        private void OpenStoreProductList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(-1974471774 ^ -1974622082)))
            {
                Form ctrl = new StoreProductListForm();
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        /// <summary>
        /// The enter and exit warehouse lists share WarehouseListForm and differ only in
        /// DocTypes.Enter versus DocTypes.Exit. The reports below follow the same split using
        /// WarehouseReportForm.
        /// </summary>
        private void OpenEnterWarehouseList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815714514)))
            {
                Form ctrl = new WarehouseListForm(ValdaLor.Code.DocTypes.Enter);
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        private void OpenExitWarehouseList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(unchecked(-613732298 - 1630197757) ^ 2051473607)))
            {
                Form ctrl = new WarehouseListForm(ValdaLor.Code.DocTypes.Exit);
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        private void ShowEnterWarehouseReport(object sender, EventArgs e)
        {
            Form ctrl = new WarehouseReportForm(ValdaLor.Code.DocTypes.Enter);
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void ShowExitWarehouseReport(object sender, EventArgs e)
        {
            Form ctrl = new WarehouseReportForm(ValdaLor.Code.DocTypes.Exit);
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void ShowBuyCheckReport(object sender, EventArgs e)
        {
            Form ctrl = new BuyCheckReportForm();
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void ShowSellCheckReport(object sender, EventArgs e)
        {
            Form ctrl = new SellCheckReportForm();
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        /// <summary>
        /// The full report and the FullEXReportForm below are unguarded. The latter is built with
        /// 0.
        /// </summary>
        private void ShowFullReport(object sender, EventArgs e)
        {
            Form ctrl = new FullReportForm();
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        /// <summary>
        /// The history window is guarded and opens as an MDI child, unlike the modal about windows
        /// from the same namespace.
        /// </summary>
        private void ShowHistory(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(-555002266 ^ -555614156)))
            {
                Form ctrl = new About.HistoryForm();
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        private void ShowFullExReport(object sender, EventArgs e)
        {
            Form ctrl = new FullEXReportForm(0);
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void OpenCommentList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(unchecked(-64326699 - -1380052949) ^ 1315255750)))
            {
                Form ctrl = new About.CommentListForm();
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        /// <summary>
        /// CheckingForm is guarded by ActivateOpenChild but still shown modally rather than as an
        /// MDI child.
        /// </summary>
        private void ShowChecking(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(-5283729 ^ -5437797)))
            {
                CheckingForm wnd = new CheckingForm();
                wnd.ShowDialog();
            }
        }

        private void ShowCreditorDebtorReport(object sender, EventArgs e)
        {
            Form ctrl = new CreditorDebtorReportForm();
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        /// <summary>
        /// Of the three ledger reports, only DaftarMoeenReportForm takes an argument, here 0.
        /// </summary>
        private void ShowDaftarMoeenReport(object sender, EventArgs e)
        {
            Form ctrl = new DaftarMoeenReportForm(0);
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void ShowDaftarRooznamehReport(object sender, EventArgs e)
        {
            Form ctrl = new DaftarRooznamehReportForm();
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void ShowDaftarKolReport(object sender, EventArgs e)
        {
            Form ctrl = new DaftarKolReportForm();
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        /// <summary>
        /// Auto-backup settings open modally with no ActivateOpenChild check.
        /// </summary>
        private void ShowAutoBackup(object sender, EventArgs e)
        {
            Backup.AutoBackupForm wnd = new Backup.AutoBackupForm();
            wnd.ShowDialog();
        }

        /// <summary>
        /// Only the user with ID 1 may open the database reset window. Anyone else gets an
        /// information message, and the method returns before the form is created, even if the menu
        /// item was left visible.
        /// </summary>
        private void ResetDatabase(object sender, EventArgs e)
        {
            if (User.CurrentUser.ID != 1)
            {
                MessageBoxFa.Show(Strings.StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -456577974),
            Strings.StringTable.aoCfdEPgSSX(-418823352 ^ -418822724), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            DatabaseResetForm wnd = new DatabaseResetForm();
            wnd.ShowDialog();
        }

        /// <summary>
        /// The service list is guarded, and its report below is not.
        /// </summary>
        private void OpenServiceList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685390563)))
            {
                Form ctrl = new ServiceListForm();
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        private void ShowServiceReport(object sender, EventArgs e)
        {
            Form ctrl = new ServiceReportForm();
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void OpenTransitList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(-2100402343 ^ -2100544547)))
            {
                Form ctrl = new TransitListForm();
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        /// <summary>
        /// ProfitFactorReportForm is built with 0 and has no guard, so repeated clicks open more
        /// copies.
        /// </summary>
        private void ShowProfitFactorReport(object sender, EventArgs e)
        {
            Form ctrl = new ProfitFactorReportForm(0);
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void ShowTransitReport(object sender, EventArgs e)
        {
            Form ctrl = new TransitReportForm();
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        /// <summary>
        /// The profile window is guarded and modal, the same combination as CheckingForm.
        /// </summary>
        private void ShowProfile(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(-222813465 ^ -223251453)))
            {
                ProfileForm wnd = new ProfileForm();
                wnd.ShowDialog();
            }
        }

        /// <summary>
        /// The fast-entry forms for exit and sell are unguarded MDI children, so each click opens
        /// another entry window.
        /// </summary>
        private void OpenExitAddFast(object sender, EventArgs e)
        {
            Form ctrl = new ExitAddFastForm();
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        private void OpenSellAddFast(object sender, EventArgs e)
        {
            Form ctrl = new SellAddFastForm();
            ctrl.MdiParent = this;
            ctrl.Show();
        }

        /// <summary>
        /// This key expression shares its left operand with the one in OpenSubProductList, but the
        /// right operand differs.
        /// </summary>
        private void OpenIncomeTypeList(object sender, EventArgs e)
        {
            if (ActivateOpenChild(Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545105912)))
            {
                Form ctrl = new IncomeTypeListForm();
                ctrl.MdiParent = this;
                ctrl.Show();
            }
        }

        /// <summary>
        /// Print settings open modally with no guard, like the auto-backup window.
        /// </summary>
        private void ShowPrintSettings(object sender, EventArgs e)
        {
            Setting.PrintSettingForm PrNote = new Setting.PrintSettingForm();
            PrNote.ShowDialog();
        }
    }
}
