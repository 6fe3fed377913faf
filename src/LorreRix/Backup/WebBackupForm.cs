using System;
using System.IO;
using System.Windows.Forms;
using Config;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using ValdaLor.SettingsUC;

namespace LorreRix.Backup
{
    /// <summary>
    /// Web backup: the FTP or e-mail values of Utils.DisplayData (Settings row 21), saved, then a
    /// backup sent at once through WebBackupLoadingForm.
    /// </summary>
    public partial class WebBackupForm : LocalProForm
    {
        private const int BackupWebRow = 21;

        public WebBackupForm()
        {
            InitializeComponent();
            Init();
        }

        private void WebBackupForm_Load(object sender, EventArgs e)
        {
            DisplayInfo info = Utils.DisplayData;
            radioFtp.Checked = info.BackupWebType == 0;
            // Any stored type other than 0 counts as e-mail, so exactly one of the two radios is
            // checked.
            radioMail.Checked = info.BackupWebType != 0;
            textFtpServer.Text = info.BackupWebFtpServer;
            textFtpUser.Text = info.BackupWebFtpUser;
            textFtpPass.Text = info.BackupWebFtpPass;
            textMailServer.Text = info.BackupWebMailServer;
            // Clamped because setting NumericUpDown.Value outside Minimum..Maximum throws; a
            // stored value past either end shows as that end.
            numericPort.Value = Math.Max(numericPort.Minimum, Math.Min(numericPort.Maximum, info.BackupWebPort));
            checkSsl.Checked = info.BackupWebSsl;
            textMailUser.Text = info.BackupWebMailUser;
            textMailPass.Text = info.BackupWebMailPass;
            textSender.Text = info.BackupWebMailSender;
            textReceiver.Text = info.BackupWebMailReceiver;
            checkAuto.Checked = info.BackupWebAuto;
            numericDays.Value = Math.Max(numericDays.Minimum, Math.Min(numericDays.Maximum, info.BackupWebDays));
            // Called directly because setting Checked raises no event when the value does not
            // change, and the groups must still match the loaded choice.
            radio_CheckedChanged(null, null);
        }

        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            groupFtp.Enabled = radioFtp.Checked;
            groupMail.Enabled = radioMail.Checked;
        }

        /// <summary>
        /// Refuses an empty server address of the chosen way; otherwise stores the values.
        /// </summary>
        private bool SaveValues()
        {
            // Only the chosen way's server is required; the other way's fields are stored as
            // typed, even if empty.
            if ((radioFtp.Checked ? textFtpServer.Text : textMailServer.Text).Trim() == "")
            {
                MessageBoxFa.Show("آدرس سرور را وارد کنید", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            DisplayInfo info = Utils.DisplayData;
            // Written as 0 for FTP and 1 for e-mail; loading reads any non-zero value as e-mail.
            info.BackupWebType = radioFtp.Checked ? 0 : 1;
            info.BackupWebFtpServer = textFtpServer.Text.Trim();
            info.BackupWebFtpUser = textFtpUser.Text.Trim();
            // Passwords are not trimmed, so leading or trailing spaces stay part of them.
            info.BackupWebFtpPass = textFtpPass.Text;
            info.BackupWebMailServer = textMailServer.Text.Trim();
            info.BackupWebPort = (int)numericPort.Value;
            info.BackupWebSsl = checkSsl.Checked;
            info.BackupWebMailUser = textMailUser.Text.Trim();
            info.BackupWebMailPass = textMailPass.Text;
            info.BackupWebMailSender = textSender.Text.Trim();
            info.BackupWebMailReceiver = textReceiver.Text.Trim();
            info.BackupWebAuto = checkAuto.Checked;
            info.BackupWebDays = (int)numericDays.Value;
            // Field order of row 21 is auto, days, type, the three FTP values, then the mail
            // values. Whatever reads the row back depends on this order.
            MovadianSettings.SaveSettingsRow(BackupWebRow, string.Join(Utils.SepRow, info.BackupWebAuto, info.BackupWebDays, info.BackupWebType,
                info.BackupWebFtpServer, info.BackupWebFtpUser, info.BackupWebFtpPass, info.BackupWebMailServer, info.BackupWebPort, info.BackupWebSsl,
                info.BackupWebMailUser, info.BackupWebMailPass, info.BackupWebMailSender, info.BackupWebMailReceiver));
            return true;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (!SaveValues())
                return;
            MessageBoxFa.Show("تنظیمات پشتیبان اینترنتی ذخیره شد", "ذخیره", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        /// <summary>
        /// Copies the database to the .bak that WebBackupLoadingForm zips, and sends it.
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            // Saved first so the send uses exactly what is on screen. An empty server stops it
            // before the database is copied.
            if (!SaveValues())
                return;
            DisplayInfo info = Utils.DisplayData;
            // Overwrites any earlier copy of the same name. File.Copy throws if the database file
            // is missing.
            File.Copy(Path.Combine(AppSetup.DataFolder, AppSetup.DatabaseFile), Path.Combine(AppSetup.InstallDirectory, AppSetup.DecodedValue05 + ".bak"), true);
            WebBackupLoadingForm form = info.BackupWebType == 0
                ? new WebBackupLoadingForm(info.BackupWebFtpServer, info.BackupWebFtpUser, info.BackupWebFtpPass, true)
                : new WebBackupLoadingForm(info.BackupWebMailServer, info.BackupWebPort, info.BackupWebSsl, info.BackupWebMailUser, info.BackupWebMailPass, info.BackupWebMailSender, info.BackupWebMailReceiver, true);
            form.ShowDialog(this);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
