using System;
using System.Windows.Forms;
using Accounting.Data;
using Common;
using LorreRix.Properties;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace LorreRix.Backup
{
    /// <summary>
    /// Closes the year on a date after a backup: LedgerRepository records the closing date and
    /// carries the balances to the day after it.
    /// </summary>
    public partial class NewYearForm : LocalProForm
    {
        public NewYearForm()
        {
            InitializeComponent();
            Init();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Date drops the time the picker carries, so the year closes on a whole day.
            DateTime date = dtpDate.Value.Date;
            if (MessageBoxFa.Show("سال مالی در این تاریخ بسته می شود و مانده ها به سال جدید می رود. ادامه می دهید؟", Resources.App_Name, MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return;
            // A failed or cancelled backup stops here, before anything is written.
            if (!BackupForm.BackupBefore(DatabaseHelper.BackupTarget.NewYear))
                return;

            Utils.OpenConnection();
            try
            {
                // The three steps share one open connection and run in this order. If one throws,
                // the steps before it have already written their changes.
                LedgerRepository.InsertClosingDates(date);
                LedgerRepository.PostDailyEntries(date);
                LedgerRepository.PostPeriodEntries(date);
                DatabaseHelper.Connection.Close();
                MessageBoxFa.Show("سال مالی جدید ایجاد شد.", Resources.App_Name, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Closed on failure too, so the next use finds the connection closed.
                DatabaseHelper.Connection.Close();
                MessageBoxFa.Show("خطا در ایجاد سال مالی جدید\r\n" + ex.Message, Resources.App_Name, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
        }
    }
}
