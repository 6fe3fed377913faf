/*
 * Menu and window handlers for the main MDI form. Most of them open one form each, either as a
 * child window of this form through MdiParent and Show, or as a modal dialog through ShowDialog
 * that blocks until it closes. Several list and tool handlers first pass a StringTable key to
 * ActivateOpenChild. On false, they stop, or for the settings handlers they switch the page of any
 * open settings window. The admin-only handlers instead check that the current user's ID is 1. Tab
 * strip events keep the strip's visibility and the client area's context menu in step with the
 * number of open tabs. RelayoutMenuItems picks a menu layout from the items' total width, and
 * closing asks about backups unless an exit flag is set.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;
using LorreRix.Properties;
using Common;
using Strings;

namespace LorreRix
{
    public partial class MainForm : LocalForm
    {
        private void OpenIncomeList(object sender, EventArgs e)
        {
            // There is no ActivateOpenChild check here, so each click adds another income list
            // window. The harvest and fund lists below use the same 0 and empty-string arguments.
            new LorreRix.Financial.FinancialListForm(ValdaLor.Code.DocTypes.Income, 0, "") { MdiParent = this }.Show();
        }

        private void ShowIncomeReport(object sender, EventArgs e)
        {
            new LorreRix.Report.IncomeReportForm() { MdiParent = this }.Show();
        }

        private void ShowFinancialReport(object sender, EventArgs e)
        {
            new LorreRix.Report.FinancialReportForm() { MdiParent = this }.Show();
        }

        private void OpenSettingsSeven(object sender, EventArgs e)
        {
            // ActivateOpenChild is passed a key from StringTable; when it returns false the open
            // settings window shows this page, so the form is not opened a second time. The same
            // key guards every settings handler, and the same pattern every list below.
            if (!ActivateOpenChild(StringTable.aoCfdEPgSSX(175533786 ^ 175550228)))
            {
                OpenSettingsPage(7);
                return;
            }
            // The page number 7 goes to the constructor and matches the page selected in the other
            // branch, so both paths show the same page.
            new ValdaLor.Forms.MainSettingsForm(7) { MdiParent = this }.Show();
        }

        /// <summary>
        /// The three settings handlers share one key, the settings window's: the open window is
        /// brought forward and shows the page asked for.
        /// </summary>
        private void OpenSettingsPage(int page)
        {
            // All of MdiChildren is scanned. Children that are not MainSettingsForm give null from
            // the as cast, and the null-conditional call skips them. Every settings window present
            // gets SelectPage, and with none open nothing happens.
            foreach (Form child in MdiChildren)
                (child as ValdaLor.Forms.MainSettingsForm)?.SelectPage(page);
        }

        private void OptimiseDatabase(object sender, EventArgs e)
        {
            // Only the user whose ID is 1 may go on; any other ID gets an information box and the
            // method returns before the form is created. The same check guards the new-year,
            // backup report and user log handlers.
            if (ValdaLor.Classes.User.CurrentUser.ID != 1)
            {
                ValdaLor.Controls.MessageBoxFa.Show("شما مجوز بهینه سازدی بانک اطلاعاتی را ندارید.", "خطا", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return;
            }
            // The form is shown modally and without MdiParent, so the main window waits until it
            // closes.
            new LorreRix.Backup.DatabaseOptimiseForm().ShowDialog();
        }

        private void SendSmsToGroup(object sender, EventArgs e)
        {
            // The dialog is modal with no open-window check, so the main form stays blocked until
            // it is closed.
            new LorreRix.Tools.SMSGroupSendForm().ShowDialog();

        }

        private void OpenPersonGroupList(object sender, EventArgs e)
        {
            if (!ActivateOpenChild(StringTable.aoCfdEPgSSX(-1260522911 ^ -1260410763)))
                return;

            new LorreRix.Framework.PersonGroupListForm() { MdiParent = this }.Show();
        }

        private void PrintBuyCheck(object sender, EventArgs e)
        {
            if (!ActivateOpenChild(StringTable.aoCfdEPgSSX(-1260522911 ^ -1260409575)))
                return;

            // Unlike the other guarded handlers, this form is shown modally rather than as a
            // child. It gets 0 and BuyCheck in its constructor.
            new LorreRix.PrintCheck.CheckPrintForm(0, ValdaLor.Code.DocTypes.BuyCheck).ShowDialog();
        }

        private void OpenAssetList(object sender, EventArgs e)
        {
            if (!ActivateOpenChild(StringTable.aoCfdEPgSSX(unchecked(1942411925 + -280641164) ^ 1661912809)))
                return;

            new LorreRix.Assets.AssetListForm() { MdiParent = this }.Show();
        }

        private void OpenReturnFactorList(object sender, EventArgs e)
        {
            if (!ActivateOpenChild(StringTable.aoCfdEPgSSX(1726716696 ^ 1726486760)))
                return;

            // The ReturnFactor value selects which documents the shared FactorListForm handles;
            // ShowReturnFactorReport passes the same type to its report.
            new LorreRix.Factor.FactorListForm(ValdaLor.Code.DocTypes.ReturnFactor) { MdiParent = this }.Show();
        }

        private void OpenHarvestFinancialList(object sender, EventArgs e)
        {
            // Harvest and, below, Fund reuse FinancialListForm with only the DocTypes value
            // changed. Neither is guarded, so repeated clicks open more windows.
            new LorreRix.Financial.FinancialListForm(ValdaLor.Code.DocTypes.Harvest, 0, "") { MdiParent = this }.Show();
        }

        private void OpenFundFinancialList(object sender, EventArgs e)
        {
            new LorreRix.Financial.FinancialListForm(ValdaLor.Code.DocTypes.Fund, 0, "") { MdiParent = this }.Show();
        }

        private void OpenInBackWarehouseList(object sender, EventArgs e)
        {
            if (!ActivateOpenChild(StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216675422)))
                return;

            // InBack and OutBack share WarehouseListForm and differ only in their DocTypes value
            // and their StringTable key.
            new LorreRix.Storehouse.WarehouseListForm(ValdaLor.Code.DocTypes.InBack) { MdiParent = this }.Show();
        }

        private void OpenOutBackWarehouseList(object sender, EventArgs e)
        {
            if (!ActivateOpenChild(StringTable.aoCfdEPgSSX(-1260522911 ^ -1261132479)))
                return;

            new LorreRix.Storehouse.WarehouseListForm(ValdaLor.Code.DocTypes.OutBack) { MdiParent = this }.Show();
        }

        private void OpenSettingsEight(object sender, EventArgs e)
        {
            if (!ActivateOpenChild(StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1727989493)))
            {
                OpenSettingsPage(8);
                return;
            }

            // This follows the same flow as OpenSettingsSeven, with page 8 used in both branches.
            new ValdaLor.Forms.MainSettingsForm(8) { MdiParent = this }.Show();
        }

        private void ShowProductPriceReport(object sender, EventArgs e)
        {
            new LorreRix.Report.ProductPriceInvReportForm() { MdiParent = this }.Show();
        }

        private void ShowAssetReport(object sender, EventArgs e)
        {
            new LorreRix.Report.AssetReportForm() { MdiParent = this }.Show();
        }

        private void ShowReturnFactorReport(object sender, EventArgs e)
        {
            // AllFactorReportForm is reused for return, ordinary and pre-sell factors, chosen by
            // the DocTypes argument.
            new LorreRix.Report.AllFactorReportForm(ValdaLor.Code.DocTypes.ReturnFactor) { MdiParent = this }.Show();
        }

        private void ShowInBackWarehouseReport(object sender, EventArgs e)
        {
            // WarehouseReportForm likewise takes the InBack or OutBack type, matching the two
            // warehouse lists.
            new LorreRix.Report.WarehouseReportForm(ValdaLor.Code.DocTypes.InBack) { MdiParent = this }.Show();
        }

        private void ShowOutBackWarehouseReport(object sender, EventArgs e)
        {
            new LorreRix.Report.WarehouseReportForm(ValdaLor.Code.DocTypes.OutBack) { MdiParent = this }.Show();
        }

        private void ShowHarvestFinanceReport(object sender, EventArgs e)
        {
            new LorreRix.Report.AllFinanceReportForm(ValdaLor.Code.DocTypes.Harvest) { MdiParent = this }.Show();
        }

        private void ShowFundFinanceReport(object sender, EventArgs e)
        {
            new LorreRix.Report.AllFinanceReportForm(ValdaLor.Code.DocTypes.Fund) { MdiParent = this }.Show();
        }

        private void ShowFactorReport(object sender, EventArgs e)
        {
            new LorreRix.Report.AllFactorReportForm(ValdaLor.Code.DocTypes.Factor) { MdiParent = this }.Show();
        }

        private void ShowDaftarMhReport(object sender, EventArgs e)
        {
            new LorreRix.Dafater.DaftarMHReportForm(-1) { MdiParent = this }.Show();
        }

        private void ShowTaraznamehReport(object sender, EventArgs e)
        {
            new LorreRix.Dafater.TaraznamehReportForm() { MdiParent = this }.Show();
        }

        private void ShowTarazAzmayeshiReport(object sender, EventArgs e)
        {
            new LorreRix.Dafater.TarazAzmayeshiReportForm() { MdiParent = this }.Show();
        }

        private void LaunchExternalTarget(object sender, EventArgs e)
        {
            try
            {
                // Any exception from Process.Start, for example when no program is registered for
                // the link, is caught and ignored, so a failed launch leaves the click with no
                // effect. OpenSupportLink and OpenWebsiteLink follow the same pattern.
                Process.Start("http://obterio.com/forum/viewforum.php?f=18");
            }
            catch { }
        }

        private void HandleTabOpened(object sender, ValdaLor.MdiTabStrip.MdiTabStripTabEventArgs e)
        {
            // While any tab is open, the client area has no context menu. HandleTabClosed restores
            // ImageContextMenu once the last tab goes.
            MdiClientArea.ContextMenuStrip = null;
            ChildTabStrip.Visible = true;
        }

        private void HandleTabClosed(object sender, ValdaLor.MdiTabStrip.MdiTabStripTabEventArgs e)
        {
            // Only an empty tab collection hides the strip. With tabs left it stays visible, so
            // the two handlers keep the strip's visibility tied to Tabs.Count.
            if (ChildTabStrip.Tabs.Count == 0)
            {
                MdiClientArea.ContextMenuStrip = ImageContextMenu;
                ChildTabStrip.Visible = false;
            }
            else
                ChildTabStrip.Visible = true;
        }

        private void RunNewYearForm(object sender, EventArgs e)
        {
            if (ValdaLor.Classes.User.CurrentUser.ID != 1)
            {
                ValdaLor.Controls.MessageBoxFa.Show("شما مجوز ایجاد سال مالی جدید را ندارید.", "خطا", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return;
            }
            // The new financial year form is modal, like the optimise dialog behind the same ID
            // check.
            new LorreRix.Backup.NewYearForm().ShowDialog();

        }

        private void ShowBackupReport(object sender, EventArgs e)
        {
            // Viewing the backup report also needs user ID 1, but the report itself opens as a
            // child window rather than a dialog.
            if (ValdaLor.Classes.User.CurrentUser.ID != 1)
            {
                ValdaLor.Controls.MessageBoxFa.Show("شما مجوز مشاهده را ندارید.", "خطا", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return;
            }

            new LorreRix.Report.BackupReportForm() { MdiParent = this }.Show();
        }

        private void OpenGameTools(object sender, EventArgs e)
        {
            if (!ActivateOpenChild(StringTable.aoCfdEPgSSX(-281025494 ^ -281065450)))
                return;

            new GameToolsForm() { MdiParent = this }.Show();
        }

        private void OpenRequestList(object sender, EventArgs e)
        {
            if (!ActivateOpenChild(StringTable.aoCfdEPgSSX(1091804875 ^ 1091682843)))
                return;

            new LorreRix.Storehouse.RequestListForm() { MdiParent = this }.Show();
        }

        private void ShowRequestReport(object sender, EventArgs e)
        {
            new LorreRix.Report.RequestReportForm() { MdiParent = this }.Show();
        }

        private void ChangeUserPassword(object sender, EventArgs e)
        {
            // There is no ID check here; the form receives the current user's ID, so any signed-in
            // user reaches it.
            new LorreRix.Framework.UserPassForm(User.CurrentUser.ID).ShowDialog();
        }

        private void OpenFormulaList(object sender, EventArgs e)
        {
            if (!ActivateOpenChild(StringTable.aoCfdEPgSSX(66220083 ^ 66071433)))
                return;
            new LorreRix.Manufacturing.FormulaListForm() { MdiParent = this }.Show();
        }

        private void OpenManufactureList(object sender, EventArgs e)
        {
            if (!ActivateOpenChild(StringTable.aoCfdEPgSSX(394593515 << 1 ^ 789075312)))
                return;
            new LorreRix.Manufacturing.ManufactureListForm() { MdiParent = this }.Show();
        }

        private void ShowManufactureReport(object sender, EventArgs e)
        {
            new LorreRix.Report.ManufactureReportForm() { MdiParent = this }.Show();
        }

        private void ShowPreSellFactorReport(object sender, EventArgs e)
        {
            new LorreRix.Report.AllFactorReportForm(ValdaLor.Code.DocTypes.PreSellFactor) { MdiParent = this }.Show();
        }

        private void ToggleToolbarVisibility(object sender, EventArgs e)
        {
            // The arrow image tracks the state: down while the toolbar is hidden, up while it is
            // shown. ToggleClockVisibility uses the opposite pairing for the clock.
            if (MainToolbar.Visible)
            {
                MainToolbar.Visible = false;
                MenuItem138.Image = Resources.down_1_16;
            }
            else
            {
                MainToolbar.Visible = true;
                MenuItem138.Image = Resources.up_1_16;
            }
        }

        private void OpenSupportLink(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://obterio.com/forum/viewforum.php?f=15");
            }
            catch { }
        }

        private void CloseAllChildren(object sender, EventArgs e)
        {
            // Counting down keeps each index valid. MdiChildren is read again on every pass, and a
            // closed child drops out of it, so only entries already visited shift. A child that
            // cancels its close simply stays where it is.
            for (int i = MdiChildren.Length - 1; i >= 0; i--)
                MdiChildren[i].Close();
        }

        private void OpenQuickSellForm(object sender, EventArgs e)
        {
            // The quick sell form has no guard, so each click opens a new one.
            new LorreRix.Factor.SellAddQuickForm() { MdiParent = this }.Show();
        }

        private void OpenPosList(object sender, EventArgs e)
        {
            if (!ActivateOpenChild(StringTable.aoCfdEPgSSX(unchecked(237508305 - -1858200092) ^ 2095817235)))
                return;

            new LorreRix.Framework.PosListForm() { MdiParent = this }.Show();
        }

        private void ShowUserLogReport(object sender, EventArgs e)
        {
            if (ValdaLor.Classes.User.CurrentUser.ID != 1)
            {
                // The user log report is admin-only by the same ID test.
                ValdaLor.Controls.MessageBoxFa.Show("شماشما مجوز مشاهده گزارش فعالیت کاربران را ندارید.", "خطا", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return;
            }
            new LorreRix.Report.UserLogReportForm() { MdiParent = this }.Show();
        }

        private void RestartApplication(object sender, EventArgs e)
        {
            Utils.RestartApp();
        }

        private void RelayoutMenuItems(object sender, EventArgs e)
        {
            // The widths of all menu items are added up, including the four that the end of this
            // method moves, and compared with the form's client width.
            int width = 0;

            foreach (ToolStripItem item in menuStrip1.Items)
                width += item.Width;

            ToolStripLayoutStyle pre = menuStrip1.LayoutStyle;

            ToolStripLayoutStyle newStyle;

            // A total at or above the client width switches to Flow, which wraps items onto
            // further rows; otherwise StackWithOverflow keeps one row. For example, items
            // totalling 900 pixels in a client 800 pixels wide give Flow, and a total of 700 gives
            // StackWithOverflow.
            if (width >= this.ClientSize.Width)
                newStyle = menuStrip1.LayoutStyle = ToolStripLayoutStyle.Flow;
            else
                newStyle = menuStrip1.LayoutStyle = ToolStripLayoutStyle.StackWithOverflow;

            // The last item is moved one place earlier only when the style actually changes. With
            // 10 items, the item at index 9 is removed and reinserted at index 8, swapping the
            // final two. This step needs at least two items in the strip.
            if (pre != newStyle)
            {
                menuStrip1.LayoutStyle = newStyle;

                int lastIndex = menuStrip1.Items.Count - 1;

                ToolStripItem temp = menuStrip1.Items[lastIndex];
                menuStrip1.Items.RemoveAt(lastIndex);
                menuStrip1.Items.Insert(lastIndex - 1, temp);
            }

            // The four items are taken out and added back at the end on every call, whatever the
            // style and whether or not it changed.
            menuStrip1.Items.Remove(MenuItem138);
            menuStrip1.Items.Remove(MenuItem139);
            menuStrip1.Items.Remove(MenuItem140);
            menuStrip1.Items.Remove(MenuItem141);

            // In Flow the order is 141, 140, 139, 138; otherwise it is 138 to 141, so the four
            // appear in reverse order between the two layouts.
            if (menuStrip1.LayoutStyle == ToolStripLayoutStyle.Flow)
            {
                menuStrip1.Items.Add(MenuItem141);
                menuStrip1.Items.Add(MenuItem140);
                menuStrip1.Items.Add(MenuItem139);
                menuStrip1.Items.Add(MenuItem138);
            }
            else
            {
                menuStrip1.Items.Add(MenuItem138);
                menuStrip1.Items.Add(MenuItem139);
                menuStrip1.Items.Add(MenuItem140);
                menuStrip1.Items.Add(MenuItem141);
            }
        }

        private void ShowFactorChart(object sender, EventArgs e)
        {
            // The factor and finance chart forms open as unguarded child windows.
            new LorreRix.Charting.FactorChartForm() { MdiParent = this }.Show();
        }

        private void ShowFinanceChart(object sender, EventArgs e)
        {
            new LorreRix.Charting.FinanceChartForm() { MdiParent = this }.Show();
        }

        private void ShowPosPriceDialog(object sender, EventArgs e)
        {
            new LorreRix.Tools.PosPriceForm().ShowDialog();
        }

        private void ShowProductStoreReport(object sender, EventArgs e)
        {
            new LorreRix.Report.ProductStoreReportForm() { MdiParent = this }.Show();
        }

        private void HandleCloseShortcut(object sender, KeyEventArgs e)
        {
            // Ctrl+W closes only the active child window; with no active child, the keystroke does
            // nothing here.
            if (e.Control && e.KeyCode == Keys.W)
                if (this.ActiveMdiChild != null)
                    this.ActiveMdiChild.Close();
        }

        private void OpenDealingList(object sender, EventArgs e)
        {
            if (!ActivateOpenChild(StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553682041)))
                return;

            new LorreRix.Evidence.DealingListForm() { MdiParent = this }.Show();
        }

        private void ShowDealingReport(object sender, EventArgs e)
        {
            new LorreRix.Report.DealingReportForm() { MdiParent = this }.Show();
        }

        private void ToggleClockVisibility(object sender, EventArgs e)
        {
            if (ClockWidget.Visible)
            {
                ClockWidget.Visible = false;
                StatusLabel06.Image = Resources.up_1_16;
            }
            else
            {
                ClockWidget.Visible = true;
                StatusLabel06.Image = Resources.down_1_16;
            }
        }

        private void ConfirmFormClosing(object sender, FormClosingEventArgs e)
        {
            // When either Utils.AutoExit or DatabaseHelper.ExitWithoutQuestions is true, the form
            // closes with no prompt at all.
            if (ValdaLor.Code.Utils.AutoExit)
                return;


            if (DatabaseHelper.ExitWithoutQuestions)
                return;

            // The two checks run one after the other, and each prompt appears only when its
            // condition holds. Each check can only set Cancel to true, never back to false. For
            // example, answering No to the unsent-documents prompt and Yes to the monthly-backup
            // prompt still cancels the close.
            if (!DatabaseHelper.IsWebBackupSent() && MessageBoxFa.Show("سند(های) شما به سایت بازنویسی ارسال نشده اند. آیا تمایل به خروج از برنامه دارید؟", "تاییدیه", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.No)
                e.Cancel = true;

            if (!DatabaseHelper.HasBackupThisMonth() && MessageBoxFa.Show("در این ماه بک آپ تهیه نکرده اید. آیا تمایل به خروج از برنامه دارید؟", "تاییدیه", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.No)
                e.Cancel = true;
        }

        private void OpenWebBackup(object sender, EventArgs e)
        {
            new LorreRix.Backup.WebBackupForm().ShowDialog();
        }

        private void OpenMainTools(object sender, EventArgs e)
        {
            if (!ActivateOpenChild(StringTable.aoCfdEPgSSX(unchecked(60869803 + -2034337399) ^ -1973451416)))
                return;

            new ValdaLor.Forms.MainToolsForm() { MdiParent = this }.Show();
        }

        private void ShowProfitManuProductReport(object sender, EventArgs e)
        {
            new LorreRix.Report.ProfitManuProductReportForm() { MdiParent = this }.Show();
        }

        private void OpenCheckbookList(object sender, EventArgs e)
        {
            if (!ActivateOpenChild(StringTable.aoCfdEPgSSX(1726716696 ^ 1726595072)))
                return;

            new LorreRix.Framework.CheckbookListForm() { MdiParent = this }.Show();
        }

        private void OpenWebsiteLink(object sender, EventArgs e)
        {
            try
            {
                // Unlike the other two links, the target comes from StringTable rather than a
                // literal; the empty catch works the same way.
                Process.Start(StringTable.aoCfdEPgSSX(~1747317020 ^ -1747268227));
            }
            catch { }
        }

        private void ShowDaftarTejariReport(object sender, EventArgs e)
        {
            new LorreRix.Dafater.DaftarTejariReportForm() { MdiParent = this }.Show();
        }

        protected override void Dispose(bool disposing)
        {
            // Components is disposed only on an explicit dispose and only when it exists. The base
            // call then runs on both paths.
            if (disposing && Components != null)
                Components.Dispose();

            base.Dispose(disposing);
        }
    }
}
