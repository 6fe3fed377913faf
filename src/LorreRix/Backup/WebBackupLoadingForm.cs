/*
 * Compresses a backup file into a dated zip and sends it to an FTP folder or as an email
 * attachment while a small dialog shows progress. The constructor that is used sets the mode and
 * the target settings. Loading the form starts a timer, and its first tick runs the upload. The
 * FTP path finishes synchronously and closes the form. The mail path closes from its completion
 * handler. Both paths store the zip name in _file, which the log entries use.
 */
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using Ionic.Zip;

namespace LorreRix.Backup
{
	/// <summary>
	/// Web Backup
	/// </summary>
	public class WebBackupLoadingForm : LocalForm
	{
		/// <summary>
		/// Set to "ftp" or "mail" by the constructors; the timer tick branches on it.
		/// </summary>
		private string _mode = "";
		private string _site = "";
		private int _port = 0;
		private bool _ssl = false;
		private string _user = "";
		private string _pass = "";
		private string _sender = "";
		private string _receiver = "";
		private bool _manual = false;
		/// <summary>
		/// Zip name returned by Compress, relative to the app directory.
		/// </summary>
		private string _file = "";

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ProgressBar pb;
		private Timer tmr;

        #region Constructors

        public WebBackupLoadingForm(string site, string user, string pass, bool manual)
		{
			InitializeComponent();

			_mode = "ftp";

			_user = user;
			_pass = pass;

			if(site.ToLower().StartsWith("ftp://"))
				_site = site;
			else
                _site = "ftp://" + site;

			if(!_site.EndsWith("/"))
                _site += "/";

			_manual = manual;
        }

		public WebBackupLoadingForm(string smtpServer, int port, bool ssl, string user, string pass, string mailSender, string mailReceiver, bool manual)
		{
			InitializeComponent();

			_mode = "mail";

			_site = smtpServer;
			_port = port;
			_ssl = ssl;
			_user = user;
			_pass = pass;
			_sender = mailSender;
			_receiver = mailReceiver;
			_manual = manual;
        }

        #endregion

        #region Events

        private void _Form_Load(object sender, EventArgs e)
		{
			pb.Value = 0;
            // A maximum of 1 lets the mail path fill the bar by setting Value to 1; the FTP path
            // replaces it with the file length.
            pb.Maximum = 1;

            tmr.Start();
        }

        private void _Tmr_Tick(object sender, EventArgs e)
		{
			// Stopping first makes the upload run once, even when it blocks for longer than the
			// one-second interval.
			tmr.Stop();

			try
			{
				switch(_mode)
				{
					case "ftp":
						FtpUpload(_site, _user, _pass);

						// Only manual runs log the FTP upload and show a confirmation.
						if(_manual)
						{
							Log.Insert(new Log()
							{
								Name = _manual ? Properties.Resources.Local_manual_export : Properties.Resources.Local_auto_export,
								Type = 1,
								Desc = _site + _file
							});
							MessageBoxFa.Show(Properties.Resources.Backup_FtpDone, Properties.Resources.App_Name, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
						}

						DialogResult = System.Windows.Forms.DialogResult.OK;
						Close();
						break;

					case "mail":
						// The mail send reports no byte progress, so the bar animates until
						// _Mail_Sent resets it; the form stays open until then.
						pb.Style = ProgressBarStyle.Marquee;

						MailUpload(_site, _port, _ssl, _user, _pass, _sender, _receiver);
						break;
				}
			}
			catch(Exception)
			{
				// Catches compression, FTP transfer and message setup failures; asynchronous mail
				// errors arrive in _Mail_Sent instead.
				if(_manual)
                    MessageBoxFa.Show(Properties.Resources.Backup_Error, Properties.Resources.App_Name, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);

				DialogResult = System.Windows.Forms.DialogResult.Cancel;
				Close();
			}
        }
		
        #endregion

        #region Methods

        protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private string Compress()
		{
			// The result is DecodedValue01 followed by "-Cloud-", eight date digits and ".zip", so
			// runs on the same day use the same name.
			string _file = Config.AppSetup.DecodedValue01 + "-Cloud-" + DateTime.Now.ToString("yyyyMMdd") + ".zip";

            using (ZipFile _zip = new ZipFile())
			{
				string _bak = Path.Combine(Config.AppSetup.InstallDirectory, Config.AppSetup.DecodedValue05 + ".bak");

				// An empty directory path puts the .bak file at the root of the archive.
				_zip.AddFile(_bak, "");

                _zip.Save(Properties.Settings.Default.AppDir + "\\" + _file);
            }

			return _file;
        }

		#region FTP

		private void FtpUpload(string site, string user, string pass)
		{
			_file = Compress();

			FtpWebRequest _req = (FtpWebRequest)WebRequest.Create(site + _file);
            _req.Credentials = new NetworkCredential(user, pass);
            _req.Method = WebRequestMethods.Ftp.UploadFile;
            _req.KeepAlive = true;
            _req.UseBinary = true;

            FileStream _bak = File.OpenRead(Properties.Settings.Default.AppDir + "\\" + _file);

			try
			{
				using(Stream _stm = _req.GetRequestStream())
				{
					Invoke(new MethodInvoker(delegate()
					{
						// The bar counts bytes, and each chunk sets Value to the stream position,
						// so a 25,000-byte file shows 10240, 20480, then 25000.
						pb.Maximum = (int)(_bak.Length);
					}));

					byte[] _buf = new byte[10240];
					int _len;
					while((_len = _bak.Read(_buf, 0, _buf.Length)) > 0)
					{
						_stm.Write(_buf, 0, _len);

						Invoke(new MethodInvoker(delegate()
						{
							pb.Value = (int)(_bak.Position);
						}));
					}
				}
			}
			finally
			{
				_bak?.Dispose();
			}
		}

		#endregion

		#region Mail

		private void MailUpload(string smtpServer, int port, bool ssl, string user, string pass, string mailSender, string mailReceiver)
		{
			_file = Compress();

			MailMessage _msg = new MailMessage();
            _msg.To.Add(mailReceiver);
            _msg.From = new MailAddress(mailSender);

			string _date = Formatters.DateFormatter.ToDisplayText(Formatters.DateFormatter.ToLocalDate(DateTime.Now));
			_msg.Subject = Config.AppSetup.DecodedValue02 + " " + Properties.Resources.Backup_MailMode + " " + _date;

			string _body = "<b><font color=My Teal><font size=3>" + _date + "</font></font></b><br><b>" + Config.AppSetup.DecodedValue02 + " " + Properties.Resources.Backup_MailMode + "</b>";
			_msg.Body = _body;
			_msg.IsBodyHtml = true;

            _msg.Attachments.Add(new Attachment(Properties.Settings.Default.AppDir + "\\" + _file));

			SmtpClient _client = new SmtpClient(smtpServer, port);
            _client.Credentials = new NetworkCredential(user, pass);
            _client.EnableSsl = ssl;
            // Handlers run in the order they were added, so the message and client are disposed
            // before _Mail_Sent, which uses only fields.
            _client.SendCompleted += (s, a) => { _msg.Dispose(); _client.Dispose(); };
            _client.SendCompleted += _Mail_Sent;
            // Returns at once; SendCompleted is raised on the calling UI context, so _Mail_Sent
            // can update controls.
            _client.SendAsync(_msg, "done");
        }

		private void _Mail_Sent(object sender, AsyncCompletedEventArgs e)
		{
			pb.Style = ProgressBarStyle.Blocks;
            pb.Value = 1;
            
            if(e.Error != null)
			{
				if(_manual)
					MessageBoxFa.Show(Properties.Resources.Backup_Error_Mail + e.Error.Message, Properties.Resources.Doalog_Mail_Err, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
				
				DialogResult = System.Windows.Forms.DialogResult.Cancel;
				Close();
			}
			else
			{
				// A successful mail send is logged for both manual and automatic runs.
				Log.Insert(new Log()
				{
					Name = _manual ? Properties.Resources.Local_manual_export : Properties.Resources.Local_auto_export,
					Type = 1,
					Desc = _receiver + Properties.Resources.File_Att + _file
				});

				if(_manual)
					MessageBoxFa.Show(Properties.Resources.Backup_Done, Properties.Resources.Doalog_Mail_Ok, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				
				DialogResult = System.Windows.Forms.DialogResult.OK;
				Close();
			}
		}

		#endregion
		#region Components

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebBackupLoadingForm));
			this.pb = new System.Windows.Forms.ProgressBar();
			this.tmr = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// pb
			// 
			this.pb.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pb.Location = new System.Drawing.Point(0, 0);
			this.pb.Name = "pb";
			this.pb.Size = new System.Drawing.Size(384, 41);
			this.pb.Step = 1;
			this.pb.TabIndex = 2;
			// 
			// tmr
			// 
			this.tmr.Interval = 1000;
			this.tmr.Tick += new System.EventHandler(this._Tmr_Tick);
			// 
			// WebBackupLoadingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 41);
			this.ControlBox = false;
			this.Controls.Add(this.pb);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WebBackupLoadingForm";
			this.Text = "Loading...";
			this.Load += new System.EventHandler(this._Form_Load);
			this.ResumeLayout(false);
		}

        #endregion

        #endregion

    }
}
