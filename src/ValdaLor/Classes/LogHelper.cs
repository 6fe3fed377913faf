/*
 * Writes error reports as timestamped text files in a LOG folder under the install directory and
 * uploads them to a log web service. TextLogError builds a message with machine, product and time
 * details and passes it to SaveTextLog. CheckLogs starts a background thread that sends each
 * top-level .log file and retries through a second endpoint. Files that are sent are moved into
 * LOG\Send so they are not sent again. The upload takes each entry's time from its file name, so
 * SaveTextLog's naming pattern and FileNameToDateTime must stay in step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EasyWS.ir.valdalor.product_log;
using System.Threading;
using System.Windows.Forms;
using Config;
using AppConfig;
using Formatters;

namespace ValdaLor.Classes
{
    public class LogHelper
    {
        /// <summary>
        /// Both paths are computed once, when the class is first used, from
        /// AppSetup.InstallDirectory.
        /// </summary>
        private static string LogPath = Path.Combine(AppSetup.InstallDirectory, "LOG");
        private static string SendFolder = Path.Combine(LogPath, "Send");

        public static void TextLogError(Exception ex)
        {
            TextLogError("", ex);
        }
        public static void TextLogError(string title, Exception ex)
        {
            string crlf = Environment.NewLine;
            string msg = "";
            if (!string.IsNullOrEmpty(title))
            {
                msg += title + crlf;
            }

            msg = msg + ConfigFlags.DisplaySettings2.MacAddress + " --- ";
            msg = msg + AppSetup.DecodedValue01 + " --- ";
            msg = msg + DateFormatter.GetPersianDate(DateTime.Now) + " --- ";
            // "hh" is a 12-hour format with no AM/PM marker, so 14:05:09 is written as 02:05:09,
            // while the file name uses 24-hour "HH".
            msg += DateTime.Now.ToString("hh:mm:ss");
            if ((ex != null))
            {
                msg = msg + crlf + "Exception stated:" + crlf + ex.Message;
                msg = msg + crlf + "Stack Trace:" + crlf + ex.StackTrace;
                // When there is no inner exception, the line after "Exception cried:" is left
                // empty.
                msg = msg + crlf + "Exception cried:" + crlf + ex.InnerException?.ToString();
            }
            SaveTextLog(msg);
        }


        public static void SaveTextLog(string msg)
        {

            // Directory creation is outside the try, so a failure here throws to the caller, while
            // write failures below are silently ignored.
            if (!Directory.Exists(LogPath)) {
                Directory.CreateDirectory(LogPath);
            }
            try
            {
                // The name has 15 characters before ".log". Messages written within the same
                // second go to the same file, because the writer opens it in append mode.
                string fileName = DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".log";

                using (var file = new StreamWriter(Path.Combine(LogPath, fileName), true))
                {
                    file.WriteLine(msg);
                    file.Close();
                }
            }
            catch (Exception)
            {
                return;
            }
        }
        public static void CheckLogs()
        {
            // Without a LOG folder nothing has been logged yet, so no sending thread is started.
            if (!Directory.Exists(LogPath)) return;
            if (!Directory.Exists(SendFolder)) { 
                Directory.CreateDirectory(SendFolder);
            }
            
            Thread thr = new Thread(
            delegate ()
            {
                SendLogs();
            }
                );
            thr.Start();
        }
        private static void SendLogs()
        {

            // Only the top directory is searched, which keeps files already moved into Send from
            // being sent again.
            string[] ff = Directory.GetFiles(LogPath, "*.log", SearchOption.TopDirectoryOnly);
            foreach (var item in ff)
            {
                SendSingleLog(item);
            }
        }

        private static DateTime FileNameToDateTime(string n)
        {
            // The offsets follow SaveTextLog's name: 0–3 year, 4–5 month, 6–7 day, 8 the dash, and
            // 9–14 time. A name in any other form throws inside the caller's try, and the send
            // counts as failed.
            int yyyy = int.Parse(n.Substring(0, 4));
            int mm = int.Parse(n.Substring(4, 2));
            int dd = int.Parse(n.Substring(6, 2));
            int hh = int.Parse(n.Substring(9, 2));
            int mi = int.Parse(n.Substring(11, 2));
            int ss = int.Parse(n.Substring(13, 2));
            return new DateTime(yyyy, mm, dd, hh, mi, ss);
        }

        private static void SendSingleLog(string fullFileName)
        {
            bool status=false;
            string txt = "";
            try
            {
                StreamReader reader = new StreamReader(fullFileName);
                txt = reader.ReadToEnd();
                reader.Close();
            }
            catch(Exception)
            {
                // A file that cannot be read is skipped and will be tried again on the next
                // CheckLogs.
                return;
            }

            string shortName = Path.GetFileName(fullFileName);

            try
            {
                DateTime dt = FileNameToDateTime(shortName);
                LogWebService logWs = new LogWebService();
                status=logWs.AddLog(HardwareData.SystemCode, ConfigFlags.DisplaySettings2.MacAddress, int.Parse(AppSetup.ProductID), Settings.ApplicationName, txt, dt);
            }
            catch (Exception)
            {
            }
            // The alternate service is tried when the first call throws or returns false. If it
            // also throws, the file stays in LOG for a later attempt.
            if(!status)
            {
                try
                {
                    DateTime dt = FileNameToDateTime(shortName);
                    EasyWS.ir.valdalors_log.LogWebService logWs = new EasyWS.ir.valdalors_log.LogWebService();
                    status = logWs.AddLog(HardwareData.SystemCode, ConfigFlags.DisplaySettings2.MacAddress, int.Parse(AppSetup.ProductID), Settings.ApplicationName, txt, dt);
                }
                catch (Exception)
                {
                    return;
                }
            }
            if (status)
            {
                string moveName = Path.Combine(SendFolder, shortName);
                try
                {
                    // Move throws if Send already holds a file with the same name; the file then
                    // stays in LOG and is sent again on the next run.
                    File.Move(fullFileName, moveName);
                }
                catch (Exception)
                {
                    return;
                }
            }
        }
    }
}
