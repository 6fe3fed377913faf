/*
 * Lets the user check for a newer version, download its installer and run it, and stores whether
 * checks run automatically. CheckForUpdates switches the bar to marquee, disables the button and
 * calls Begin on the UpdateChecker that was built with this form. The public On... methods then
 * take the results back into the form: the check result, each downloaded chunk, and the finished
 * download. Exit is called on the checker when the form closes. The auto-check setting is read
 * from Utils.DisplayData on load and written back on close, with 2 meaning on and 1 meaning off.
 */
using System;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Reflection;
using ValdaLor.Code;
using ValdaLor.Forms;
using ValdaLor.Controls;
using Common;
using Config;
using Updates;

namespace LorreRix.About
{
    public partial class UpdateForm : LocalProForm
    {
        /// <summary>
        /// Created once in the constructor and given this form, so it can reach the public handlers
        /// below.
        /// </summary>
        private readonly UpdateChecker _updater;
        private bool _auto;

        public UpdateForm(bool auto)
        {
            InitializeComponent();
    
            Init();

            // When true, Ufo_Load starts a check at once without waiting for a button click.
            _auto = auto;
            _updater = new UpdateChecker(this);
        }

        private void Ufo_Load(object sender, EventArgs e)
        {
            // Without DisplayData there is nowhere to keep the setting, so the checkbox is
            // disabled instead of showing a default.
            if (Utils.DisplayData != null)
            {
                // Only the value 2 shows as checked; any other value shows unchecked.
                chkAuto.Checked = Utils.DisplayData.AutoUpdate == 2;
            }
            else
            {
                chkAuto.Enabled = false;
            }
            
            if (_auto)
            {
                CheckForUpdates();
            }
        }

        private void Ufo_FormClosing(object sender, FormClosingEventArgs e)
        {
            _updater.Exit();

            if (Utils.DisplayData != null)
            {
                // Writes 2 for checked and 1 for unchecked, the same values Ufo_Load tests, then
                // saves them.
                Utils.DisplayData.AutoUpdate = chkAuto.Checked ? 2 : 1;
                Utils.DisplayData.Save();
            }

        }

        /// <summary>
        /// Returns true only when the user agrees to download and the bar has been prepared for it.
        /// Each false path resets the bar to zero and re-enables the check button so another check
        /// can be made.
        /// </summary>
        public bool OnCheckForUpdateFinished(DownloadedVersionInfo versionInfo)
        {
            // An error flag, an empty installer URL or a missing version all count as a failed
            // check.
            if ((versionInfo.Error) || ((versionInfo.InstallerUrl.Length == 0) || (versionInfo.LatestVersion == null)))
            {
                pbStatus.Style = ProgressBarStyle.Continuous;
                pbStatus.Value = 0;
                MessageBoxFa.Show(LorreRix.Controls.ll.ErrCheckingForUpdates, LorreRix.Controls.ll.ErrTitle, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                lblInfo.Text = LorreRix.Controls.ll.ErrCheckingForUpdates;
                btnCheck.Enabled = true;
                return false;
            }

            Version currentVersion = Assembly.GetExecutingAssembly().GetName().Version;

            if (currentVersion.CompareTo(versionInfo.LatestVersion) >= 0)
            {
                pbStatus.Style = ProgressBarStyle.Continuous;
                pbStatus.Value = 0;
                MessageBoxFa.Show(LorreRix.Controls.ll.AlredyUpToDate, LorreRix.Controls.ll.InfromationTitle, MessageBoxFaButtons.OK, MessageBoxFaIcon.Asterisk);
                lblInfo.Text = LorreRix.Controls.ll.AlredyUpToDate; 
                btnCheck.Enabled = true;
                return false;
            }

            if (MBFDialogResult.Yes == ValdaLor.Controls.MessageBoxFa.Show(String.Format(LorreRix.Controls.ll.NewVerAvailable, currentVersion, versionInfo.LatestVersion), LorreRix.Controls.ll.Question, MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question))
            {
                lblInfo.Text = LorreRix.Controls.ll.Downloading;
                pbStatus.Style = ProgressBarStyle.Continuous;
                pbStatus.Value = 0;
                // Uses the reported installer size, so each 8192 step in
                // OnDownloadingInstallerFile moves the bar in proportion to the bytes received.
                pbStatus.Maximum = versionInfo.Size;

                return true;
            }
            else
            {
                lblInfo.Text = "";
                pbStatus.Style = ProgressBarStyle.Continuous;
                pbStatus.Value = 0;
                btnCheck.Enabled = true;
                return false;
            }
        }

        public void OnDownloadInstallerFinished(DownloadInstallerInfo info)
        {
            if (info.Error)
            {
                MessageBoxFa.Show(LorreRix.Controls.ll.ErrDownloading, LorreRix.Controls.ll.ErrTitle, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                lblInfo.Text = LorreRix.Controls.ll.ErrDownloading;
                btnCheck.Enabled = true;
                return;
            }
            string s =  LorreRix.Controls.ll.DownloadSucessfully;
            s += LorreRix.Controls.ll.UpdateInfo;
            s += AppSetup.ExecutableDirectory;
            s += Environment.NewLine  + Environment.NewLine;
            s += LorreRix.Controls.ll.SureToUpdate;

            // If the user declines, the installer file is deleted, with any failure ignored,
            // before BackupAndExit is called with the BackgroundUpdating type.
            if (MBFDialogResult.Yes != MessageBoxFa.Show(s, LorreRix.Controls.ll.DownLoaded, MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question))
            {
                lblInfo.Text = LorreRix.Controls.ll.MustUpdate;
                btnCheck.Enabled = true;

                try
                {
                    File.Delete(info.Path);
                }
                catch
                {
                }
                DatabaseHelper.BackupAndExit(DatabaseHelper.BackupType.BackgroundUpdating, true);
            }
            else
            {
                try
                {
                    // The form closes and the app exit is requested only after the installer
                    // process starts. If any of these steps throws, an error is shown and the
                    // downloaded file is deleted, ignoring delete failures.
                    System.Diagnostics.Process.Start(info.Path);

                    Close();

                    Utils.ExitApp();
                }
                catch (Exception)
                {
                    MessageBoxFa.Show(LorreRix.Controls.ll.ErrExecutingInstaller, LorreRix.Controls.ll.ErrTitle, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);

                    try
                    {
                        File.Delete(info.Path);
                    }catch
                    {
                    }

                }
            }
        }

        public void OnDownloadingInstallerFile()
        {
            // Adds 8192 per call and stops at Maximum, because a Value above Maximum throws. For
            // example, with Maximum 20000 the third call sets 20000 instead of 24576.
            if ((pbStatus.Value + 8192) > pbStatus.Maximum)
            {
                pbStatus.Value = pbStatus.Maximum;
            }
            else
            {
                pbStatus.Value += 8192;
            }
        }

        public void CheckForUpdates()
        {
            lblInfo.Text = LorreRix.Controls.ll.Checking;
            // A marquee shows activity while the size is still unknown; the handlers switch the
            // bar back to Continuous.
            pbStatus.Style = ProgressBarStyle.Marquee;
            pbStatus.MarqueeAnimationSpeed = 30;

            // Stops a second check from starting while one runs. The error, up-to-date and decline
            // paths in the handlers enable it again.
            btnCheck.Enabled = false;

            _updater.Begin();
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            CheckForUpdates();
        }

        private void KeyDownF(object sender, KeyEventArgs e)
        {
            // This works because KeyPreview is set in InitializeComponent, so the form gets Escape
            // before the focused control.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
