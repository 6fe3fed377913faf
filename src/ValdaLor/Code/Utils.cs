/*
 * Shared static helpers for the desktop application, most of them built around the DisplayData
 * settings object and the shared OleDb connection in DatabaseHelper. At startup InitValues opens
 * the connection, repairs stored rows, adds missing tables, sets print page options, loads
 * DisplayData, reads other settings and then applies pending updates. DisplayData must be loaded
 * before any number formatting, date-range or update-check helper runs, because they read it
 * directly. The date-range helpers turn a menu index into concrete from/to dates, and the
 * GetDateCmd methods turn those dates into a filtered OleDbCommand by rewriting placeholders in
 * the caller's query text. The file also exports lists to Excel, drives PDF printing through the
 * system default printer, swaps display text across form controls, and loads the embedded fonts
 * that GetSoftwareFont hands out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Management;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ValdaLor.Code;
using System.Data.OleDb;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing.Printing;
using Microsoft.Win32;
using ValdaLor.Classes;
using ValdaLor.Controls;
using System.Drawing.Text;
using OfficeOpenXml.Style;
using OfficeOpenXml;
using App.Diagnostics;
using Common;
using Config;
using Formatters;
using Updates;

namespace ValdaLor.Code
{
    /// <summary>
    /// استاتیک کلاس ابزارها. کلاسی استاتیک برای توابع همگانی این نرم افزار
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// متغیر نگهدارنده اطلاعات ظاهری و متنی نرم افزار
        /// </summary>
        public static DisplayInfo DisplayData;
        /// <summary>
        /// جدا کننده بین رکوردهای برگردانده شده در ادرس و 
        /// همچنین جدول استفاده شده برای انتقال اطلاعات از طریق متد پست و گت به وسیله پارامتر مورد نظر
        /// </summary>
        public const string SepRow = "|*#";
        /// <summary>
        /// جدا کننده بین فیلدهای برگردانده شده در ادرس و 
        /// همچنین جدول استفاده شده برای انتقال اطلاعات از طریق متد پست و گت به وسیله پارامتر مورد نظر
        /// </summary>
        public const string SepCol = "%$&";
        /// <summary>
        /// آرایه خط جدا کننده رکوردها 
        /// </summary>
        public static string[] SepRows = new string[] {SepRow};
        /// <summary>
        /// آرایه خط جدا کننده فیلدها 
        /// </summary>
        public static string[] SepCols = new string[] {SepCol};

        /// <summary>
        /// خروج خودکار برنامه
        /// </summary>
        public static bool AutoExit;

        /// <summary>
        /// بررسی بروزرسانی در سایت
        /// </summary>
        public static void CheckUpdates()
        {
            // Only an AutoUpdate value of 2 enables the automatic check; any other value returns
            // at once. DisplayData must already be loaded by ReadDisplayInfo, otherwise this line
            // throws a null reference.
            if (DisplayData.AutoUpdate != 2)
                return;
                
            // Both instants become TimeSpans from their ticks, so the subtraction is the elapsed
            // time between them. For example, a stored midnight and a current time of 10:00 the
            // next day give about 1.42 days, which passes the more-than-one-day test; 20:00 on the
            // same day gives 0.83 and skips it.
            TimeSpan t1 = new TimeSpan(DateTime.Now.Ticks);
            TimeSpan t2 = new TimeSpan(DisplayData.LastCheckUpdate.Ticks);
            if (t1.Subtract(t2).TotalDays > 1)
            {
                // The check date is written to the database before the network check starts, so a
                // slow or failing check still counts as done for the day.
                DatabaseHelper.SendQuery("<last-update-query-start>" + DateFormatter.ToDateString(DateTime.Today) + "<last-update-query-end>");
                // The in-memory copy is kept in step with the stored value. Because Today is
                // midnight, the next check runs once more than a full day has passed since that
                // midnight, not since the moment of this check.
                DisplayData.LastCheckUpdate = DateTime.Today;
                // The version check and any update form run on a new thread, so the caller returns
                // at once. The form is shown modally from that thread.
                Thread usThread = new Thread(delegate()
                {
                    if (UpdateChecker.CheckUpdate(Assembly.GetExecutingAssembly().GetName().Version))
                    {
                        var f = new LorreRix.About.UpdateForm(true);
                        f.ShowDialog();
                    }
                });
                // The thread is started and not joined, so nothing here waits for or reports its
                // outcome.
                usThread.Start();
            }
        }

        /// <summary>
        /// بررسی بروزرسانی در سایت جدید
        /// </summary>
        public static void CheckUpdatesNet()
        {
            // Unlike CheckUpdates, this version reads no AutoUpdate setting, sets no once-per-day
            // limit, and blocks the caller until the version comparison ends.
            if (UpdateChecker.CheckUpdate(Assembly.GetExecutingAssembly().GetName().Version))
            {
                var f = new LorreRix.About.UpdateForm(true);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// وجود پرینتر نصب شده در منو 
        /// </summary>
        /// <param name="printer">نام پرینتر</param>
        /// <returns></returns>
        public static ManagementObject ExistPrinter(string printer)
        {
            // Every installed printer reported by WMI is checked. The DeviceID is compared with
            // the requested name ignoring case, and the first match is returned.
            using (ManagementObjectSearcher printerQuery = new ManagementObjectSearcher("SELECT * from Win32_Printer"))
            {
                using (ManagementObjectCollection printers = printerQuery.Get())
                {
                    foreach (ManagementObject p in printers)
                    {
                        // The comparison is on the whole name, so a partial name never matches.
                        if (string.Compare(p["DeviceID"].ToString(), printer, true) == 0)
                            return p;
                    }
                }
            }
            // Null means no installed printer has that DeviceID. Callers use this as the
            // not-installed signal.
            return null;
        }

        /// <summary>
        /// The flags returned through Description are thrown away by IsConnectedtoInternet; only
        /// the boolean result is used.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int Description, int ReservedValue);

        /// <summary>
        /// گرفتن خروجی پی دی اف تحت وب
        /// </summary>
        /// <param name="wb">وب بروزر قابل سریالایز</param>
        /// <returns></returns>
        public static bool ExportPdf(WebBrowser wb)
        {
            ManagementObject printerManagement = null;
            // Candidate PDF printer names are tried in array order, and the first installed one is
            // used.
            string[] printers = new[] { "Cute PDF", "PDF995", "PDFCreator", "Foxit Reader PDF Printer" };
            PrinterSettings ps = new PrinterSettings();
            // The current default printer name is saved here so it can be restored after printing.
            string pcurrent = ps.PrinterName;
            // This stays -1 only when no candidate is found. The null check below returns before
            // it is used as an index.
            int indexPrinter = -1;
            for (int i = 0; i < printers.Length; i++)
            {
                printerManagement = ExistPrinter(printers[i]);
                if (printerManagement != null)
                {
                    indexPrinter = i;
                    break;
                }
            }
            // When no candidate printer is installed, a form is shown modally and false is
            // returned without printing anything.
            if (printerManagement == null)
            {
                var f = new ValdaLor.Forms.PdfPrinterForm();
                f.ShowDialog();
                return false;
            }
            // WebBrowser.Print takes no printer argument, so the output is steered by making the
            // found printer the system default through WMI first.
            printerManagement.InvokeMethod("SetDefaultPrinter", null, null);
            ps.PrinterName = printers[indexPrinter];
            wb.Print();
            // The previous default is restored by looking it up again. If it can no longer be
            // found, the null result makes the invoke throw, the exception is swallowed, and the
            // PDF printer stays the default.
            try
            {
                printerManagement = ExistPrinter(pcurrent);
                printerManagement.InvokeMethod("SetDefaultPrinter", null, null);
            }
            catch { }
            ps.PrinterName = pcurrent;
            // True means the print was sent. It does not mean a PDF file was written.
            return true;
        }

        /// <summary>
        /// تبدیل تاریخ های مختلف به مقدار واقعی
        /// </summary>
        /// <param name="index">نوع بازه زمانی</param>
        /// <param name="from">تاریخ اول بازه</param>
        /// <param name="to">تاریخ دوم بازه</param>
        public static void SetDates(int index, ref DateTime? from, ref DateTime? to)
        {
            // A DateLanguage of 1 selects the Gregorian calculation; any other value uses the
            // Persian calendar.
            SetDates(index, ref from, ref to, DisplayData.DateLanguage != 1);
        }

        /// <summary>
        /// تبدیل تاریخ های مختلف به مقدار واقعی
        /// </summary>
        /// <param name="index">نوع بازه زمانی</param>
        /// <param name="from">تاریخ اول بازه</param>
        /// <param name="to">تاریخ دوم بازه</param>
        /// <param name="fa">آیا قرار است به تاریخ شمسی تبدیل شود</param>
        public static void SetDates(int index, ref DateTime? from, ref DateTime? to, bool fa)
        {
            if (fa)
            {
                SetDatesFa(index, ref from, ref to);
            }
            else
            {
                SetDatesEn(index, ref from, ref to);
            }
        }

        /// <summary>
        /// تبدیل تاریخ های مختلف به مقدار واقعی
        /// </summary>
        /// <param name="index">نوع بازه زمانی</param>
        /// <param name="from">تاریخ اول بازه</param>
        /// <param name="to">تاریخ دوم بازه</param>
        private static void SetDatesFa(int index, ref DateTime? from, ref DateTime? to)
        {
            // Year and month are taken in the Persian calendar, so month and year ranges follow
            // Persian boundaries while from and to stay ordinary DateTime values. Index 1 is
            // today, 2 the current week, 3 the month, 4 the year, 5 open-ended after, 6 open-ended
            // before, 7 no limit. Any other index leaves both refs unchanged.
            var pc = new PersianCalendar();
            int year = pc.GetYear(DateTime.Today);
            int month = pc.GetMonth(DateTime.Today);
            switch (index)
            {
                case 1:
                    // A single-day range sets both ends to midnight today. GetDateCmd later
                    // stretches the end to the last second of that day.
                    from = to = DateTime.Today;
                    break;
                case 2:
                    // از هفته قبل
                    int sw = ((int)pc.GetDayOfWeek(DateTime.Today) + 1) % 7;
                    // sw counts the days since Saturday: DayOfWeek gives Sunday 0 to Saturday 6,
                    // and adding 1 modulo 7 turns Saturday into 0 and Friday into 6. On a Tuesday
                    // (2), sw is 3, so from goes three days back to Saturday and to goes 6 - 3 = 3
                    // days ahead to Friday.
                    from = DateTime.Today.AddDays(sw * -1);
                    to = DateTime.Today.AddDays(6 - sw);
                    break;
                case 3:
                    // از ماه قبل
                    from = new DateTime(year, month, 1, pc);
                    // The month's last day is found as the first day of the next month minus one
                    // day. Month 12 rolls over to month 1 of the next year, so the 29- or 30-day
                    // last month is handled without a month-length table.
                    to = month >= 12 ? new DateTime(year + 1, 1, 1, pc) : new DateTime(year, month + 1, 1, pc);
                    to = to.Value.AddDays(-1);
                    break;
                case 4:
                    // از سال قبل
                    from = new DateTime(year, 1, 1, pc);
                    // The first day of the next Persian year minus one day is the last day of the
                    // current year, whether or not it is a leap year.
                    to = new DateTime(year + 1, 1, 1, pc);
                    to = to.Value.AddDays(-1);
                    break;
                case 5:
                    // از تاریخی به بعد
                    to = null;
                    // For the open-ended-after case the caller's from is kept, and it falls back
                    // to today only when null. to is cleared so only a lower bound is applied.
                    if (from == null)
                    {
                        from = DateTime.Today;
                    }
                    break;
                case 6:
                    // از تاریخی به قبل
                    from = null;
                    // This mirrors case 5: the caller's upper bound is kept, defaulting to today,
                    // and the lower bound is removed.
                    if (to == null)
                    {
                        to = DateTime.Today;
                    }
                    break;
                // Both ends null makes GetDateCmd strip the date filter from the query entirely.
                case 7:
                    // همه
                    from = to = null;
                    break;
            }
        }

        /// <summary>
        /// تبدیل تاریخ های مختلف به مقدار واقعی
        /// </summary>
        /// <param name="index">نوع بازه زمانی</param>
        /// <param name="from">تاریخ اول بازه</param>
        /// <param name="to">تاریخ دوم بازه</param>
        private static void SetDatesEn(int index, ref DateTime? from, ref DateTime? to)
        {
            // The Gregorian version uses the same index meanings as SetDatesFa, with calendar
            // values from DateTime itself.
            int year = DateTime.Today.Year;
            int month = DateTime.Today.Month;
            switch (index)
            {
                case 1:
                    from = to = DateTime.Today;
                    break;
                case 2:
                    // از هفته قبل
                    int sw = ((int)DateTime.Today.DayOfWeek + 1) % 7;
                    // The week again runs Saturday to Friday. The +1 modulo 7 in sw makes Saturday
                    // offset 0, exactly as in the Persian version.
                    from = DateTime.Today.AddDays(sw * -1);
                    to = DateTime.Today.AddDays(6 - sw);
                    break;
                case 3:
                    // از ماه قبل
                    from = new DateTime(year, month, 1);
                    // December rolls to January 1 of the next year before subtracting a day,
                    // giving December 31. February comes out as 28 or 29 days without a lookup.
                    to = month >= 12 ? new DateTime(year + 1, 1, 1) : new DateTime(year, month + 1, 1);
                    to = to.Value.AddDays(-1);
                    break;
                case 4:
                    // از سال قبل
                    from = new DateTime(year, 1, 1);
                    // January 1 of the next year minus one day gives December 31 of the current
                    // year.
                    to = new DateTime(year + 1, 1, 1);
                    to = to.Value.AddDays(-1);
                    break;
                case 5:
                    // از تاریخی به بعد
                    to = null;
                    if (from == null)
                    {
                        from = DateTime.Today;
                    }
                    break;
                case 6:
                    // از تاریخی به قبل
                    from = null;
                    if (to == null)
                    {
                        to = DateTime.Today;
                    }
                    break;
                case 7:
                    // همه
                    from = to = null;
                    break;
            }
        }

        
        /// <summary>
        /// گرفتن دستور اکسس براساس بازه های تاریخی
        /// </summary>
        /// <param name="query">متن دستور</param>
        /// <param name="field">نام فیلد</param>
        /// <param name="date1">تاریخ اول</param>
        /// <param name="date2">تاریخ دوم</param>
        /// <returns></returns>
        public static OleDbCommand GetDateCmd(string query, string field, DateTime? date1, DateTime? date2)
        {
            // The query text must hold the placeholder :filter, which is replaced by a condition
            // on field. wep stays empty when neither date is set, so the placeholder is then
            // simply removed.
            string wep = "";
            if (date2 != null)
            {
                // سطح وجود تاریخ دوم
                date2 = date2.Value.Date.AddDays(1).AddSeconds(-1);
            }
            // The condition form depends on which dates exist: both give BETWEEN, and one gives a
            // one-sided comparison. Each parameter is added below only when its date is set, so
            // the command carries only the parameters its text uses.
            if (date1 != null && date2 != null)
            {
                // وجود هر سطح
                wep = "{0} BETWEEN @1 AND @2";
            }
            else if (date1 == null && date2 != null)
            {
                // سطح وجود تاریخ دوم
                wep = "{0} <= @2";
            }
            else if (date1 != null && date2 == null)
            {
                // سطح وجود تاریخ اول
                wep = "{0} >= @1";
            }
            else
            {
                // سطح عدم وجود هیچکدام
                query = query.Replace(" WHEREDATE(", "");
                // With no dates, the opening wrapper in front of the placeholder is removed in its
                // spaced and unspaced spellings. Every " ) " and " )" in the whole query is
                // removed too, so the caller's query must not rely on those spaced closing
                // brackets anywhere else.
                query = query.Replace(" WHERE DATE(", "");
                query = query.Replace(" WHEREDATE (", "");
                query = query.Replace(" WHERE DATE (", "");
                query = query.Replace(" ) ", "");
                query = query.Replace(" )", "");
            }

            // The field name is put straight into the SQL text; only the dates travel as
            // parameters.
            wep = wep.Replace("{0}", field);
            // Every occurrence of :filter gets the same condition, so a query may repeat the
            // placeholder when it reuses the same field.
            query = query.Replace(":filter", wep);

            // The command is tied to the shared connection; opening the connection and running the
            // command are left to the caller.
            OleDbCommand cmd = new OleDbCommand(query, DatabaseHelper.Conn);
            if (date1 != null)
            {
                // OleDb binds parameters by position, not by name, so @1 must be added before @2
                // to match the order in "BETWEEN @1 AND @2". The lower date is cut to midnight so
                // the range starts at the beginning of its day.
                cmd.Parameters.AddWithValue("@1", date1.Value.Date);
            }
            if (date2 != null)
            {
                cmd.Parameters.AddWithValue("@2", date2.Value);
            }
            return cmd;
        }


        /// <summary>
        /// گرفتن دستور اکسس براساس بازه های تاریخی
        /// </summary>
        /// <param name="query">متن دستور</param>
        /// <param name="field">نام فیلد</param>
        /// <param name="date1">تاریخ اول</param>
        /// <param name="date2">تاریخ دوم</param>
        /// <returns></returns>
        public static OleDbCommand GetDateCmdWithFunc(string query, string field, DateTime? date1, DateTime? date2)
        {
            // This works like GetDateCmd, but the condition applies a ::date cast to the field,
            // and the placeholder is the text :://filter.
            string wep = "";
            if (date2 != null)
            {
                // سطح وجود تاریخ دوم
                date2 = date2.Value.Date.AddDays(1).AddSeconds(-1);
            }
            if (date1 != null && date2 != null)
            {
                // وجود هر سطح
                wep = "{0} ::date BETWEEN @1 AND @2";
            }
            else if (date1 == null && date2 != null)
            {
                // سطح وجود تاریخ دوم
                wep = "{0} ::date <= @2";
            }
            else if (date1 != null && date2 == null)
            {
                // سطح وجود تاریخ اول
                wep = "{0} ::date >= @1";
            }
            else
            {
                // سطح عدم وجود هیچکدام
                query = query.Replace(" WHERE ://filter)", "");
                // The removals run from the longest pattern to the shortest. If "://filter" were
                // removed first, the ":://filter" form would leave a stray colon behind, and "
                // WHERE ://filter)" would lose only part of its text.
                query = query.Replace(" WHERE ://filter", "");
                query = query.Replace(" :://filter", "");
                query = query.Replace(":://filter", "");
                query = query.Replace(" ://filter", "");
                query = query.Replace("://filter", "");
            }

            wep = wep.Replace("{0}", field);
            // Only the double-colon form :://filter receives the condition. The shorter forms are
            // handled only in the no-date branch above.
            query = query.Replace(":://filter", wep);

            OleDbCommand cmd = new OleDbCommand(query, DatabaseHelper.Conn);
            if (date1 != null)
            {
                // Parameters are added in the same positional order as in the single-field
                // GetDateCmd: the lower bound cut to midnight, then the stretched upper bound.
                cmd.Parameters.AddWithValue("@1", date1.Value.Date);
            }
            if (date2 != null)
            {
                cmd.Parameters.AddWithValue("@2", date2.Value);
            }
            return cmd;
        }


        /// <summary>
        /// گرفتن دستور اکسس براساس بازه های تاریخی
        ///  هنگامی که بخواهیم با دو بازه تاریخی در دو فیلد مختلف چک کنیم
        /// </summary>
        /// <param name="query">متن دستور</param>
        /// <param name="field">نام فیلد 1</param>
        /// <param name="date1">تاریخ اول بازه فیلد 1</param>
        /// <param name="date2">تاریخ دوم بازه فیلد 1</param>
        /// <param name="field2">نام فیلد 2</param>
        /// <param name="date3">تاریخ اول بازه فیلد 2</param>
        /// <param name="date4">تاریخ دوم بازه فیلد 2</param>
        /// <returns></returns>
        public static OleDbCommand GetDateCmd(string query, string field, DateTime? date1, DateTime? date2, string field2, DateTime? date3, DateTime? date4)
        {
            // This two-range overload fills :filter with a condition on field and :filter2 with a
            // condition on field2. Unlike the single overload, date2 is not stretched to the end
            // of its day, and all four dates are cut to midnight below, so the upper bound here is
            // the start of that day.
            string wep = "";
            if (date1 != null && date2 != null)
            {
                // وجود هر سطح
                wep = "{0} BETWEEN @1 AND @2";
            }
            else if (date1 == null && date2 != null)
            {
                // سطح وجود تاریخ دوم
                wep = "{0} <= @2";
            }
            else if (date1 != null && date2 == null)
            {
                // سطح وجود تاریخ اول
                wep = "{0} >= @1";
            }
            else
            {
                // سطح عدم وجود هیچکدام
                query = query.Replace(" WHEREDATE(", "");
                // The no-date cleanup for the first range removes only the opening wrapper
                // spellings. It does not remove closing brackets the way the single-range overload
                // does.
                query = query.Replace(" WHERE DATE(", "");
                query = query.Replace(" WHEREDATE (", "");
                query = query.Replace(" WHERE DATE (", "");
            }

            wep = wep.Replace("{0}", field);
            // The negative lookahead makes the first substitution skip :filter2. In "... :filter
            // ... :filter2", only the first placeholder is replaced here, and the second is left
            // for field2.
            query = Regex.Replace(query, ":filter(?!2)", m => wep);


            // wep is reset so the second range builds its own condition, using parameters @3 and
            // @4.
            wep = "";
            if (date3 != null && date4 != null)
            {
                // وجود هر سطح
                wep = "{0} BETWEEN @3 AND @4";
            }
            else if (date3 == null && date4 != null)
            {
                // سطح وجود تاریخ دوم
                wep = "{0} <= @4";
            }
            else if (date3 != null && date4 == null)
            {
                // سطح وجود تاریخ اول
                wep = "{0} >= @3";
            }
            else
            {
                // سطح عدم وجود هیچکدام
                query = query.Replace(" AND DATE(", "");
                // With neither date3 nor date4, the " AND DATE(" wrapper in front of :filter2 is
                // removed, and the placeholder itself is then replaced with an empty string below.
                query = query.Replace(" AND DATE (", "");
                query = query.Replace(" AND DATE(", "");
                query = query.Replace(" AND DATE (", "");
            }

            wep = wep.Replace("{0}", field2);
            // A plain Replace is enough here because the first substitution has already consumed
            // every bare :filter.
            query = query.Replace(":filter2", wep);



            // Parameters are added in the order @1 to @4 and OleDb binds them by position. The
            // first range's placeholder must therefore come before the second's in the query text,
            // and an absent date simply shifts the later parameters forward.
            OleDbCommand cmd = new OleDbCommand(query, DatabaseHelper.Conn);
            if (date1 != null)
            {
                cmd.Parameters.AddWithValue("@1", date1.Value.Date);
            }
            if (date2 != null)
            {
                cmd.Parameters.AddWithValue("@2", date2.Value.Date);
            }

            if (date3 != null)
            {
                cmd.Parameters.AddWithValue("@3", date3.Value.Date);
            }
            if (date4 != null)
            {
                cmd.Parameters.AddWithValue("@4", date4.Value.Date);
            }
            return cmd;
        }

        /// <summary>
        /// خروجی دادن داده ها به اکسل
        /// </summary>
        /// <param name="path">مسیر ذخیره فایل</param>
        /// <param name="headers">عنوان ستون ها</param>
        /// <param name="data">داده ها</param>
        /// <returns>بله</returns>
        public static bool ExportExcel(string path, List<string> headers, List<string[]> data)
        {
            // Any existing file is deleted first so the package starts empty instead of loading
            // the old workbook. The FileInfo is recreated because the old instance keeps its
            // earlier Exists state.
            try
            {
                var f = new FileInfo(path);
                if (f.Exists)
                {
                    f.Delete();
                    f = new FileInfo(path);
                }

                using (var xlPackage = new ExcelPackage(f))
                {
                    // Row 1 holds the headers and data row i goes to sheet row i + 2. Columns are
                    // 1-based, so list index j goes to column j + 1.
                    var ws = xlPackage.Workbook.Worksheets.Add("فروشگاه نمونه");

                    for (int j = 0; j < headers.Count; j++)
                    {
                        ws.Cells[1, j + 1].Value = headers[j];
                    }

                    for (int i = 0; i < data.Count; i++)
                    {
                        for (int j = 0; j < data[i].Length; j++)
                        {
                            // تبدیل فارسی به انگلیسی
                            if (StringTools.IsNumber(data[i][j]))
                            {
                                // Values that StringTools.IsNumber accepts are stored as doubles
                                // so Excel treats them as numbers for sums and sorting. All other
                                // values stay text.
                                ws.Cells[i + 2, j + 1].Value = Convert.ToDouble(StringTools.GetExcellNumber(data[i][j]));
                            }
                            else
                            {
                                ws.Cells[i + 2, j + 1].Value = data[i][j];
                            }
                        }
                    }

                    // The styled block runs from A1 to the last data row and the header count.
                    // With 3 headers and 10 rows, that is A1:C11. A data row longer than the
                    // header list has cells outside this block, and they stay unstyled.
                    using (ExcelRange rangeCell = ws.Cells[1, 1, data.Count + 1, headers.Count])
                    {
                        // color
                        rangeCell.Style.Fill.PatternType = ExcelFillStyle.Solid;
                        rangeCell.Style.Fill.BackgroundColor.SetColor(Color.White);
                        // font
                        rangeCell.Style.Font.Color.SetColor(Color.Black);
                        rangeCell.Style.Border.Top.Style =
                        rangeCell.Style.Border.Bottom.Style =
                        rangeCell.Style.Border.Right.Style =
                        rangeCell.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                        // allignment
                        rangeCell.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                        rangeCell.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;

                        rangeCell.Style.Font.Name = "B Koodak";
                        rangeCell.Style.Font.Size = 12;
                    }

                    // The header row is styled after the whole block, so its blue fill, bold text
                    // and white font override the white fill and black font set just above.
                    using (ExcelRange rangeCell = ws.Cells[1, 1, 1, headers.Count])
                    {
                        rangeCell.Style.Font.Bold = true;
                        rangeCell.Style.Fill.PatternType = ExcelFillStyle.Solid;
                        rangeCell.Style.Fill.BackgroundColor.SetColor(Color.FromArgb(0, 162, 232));
                        rangeCell.Style.Font.Color.SetColor(Color.White);
                    }
                    // Columns are fitted only after values and fonts are in place, so the widths
                    // follow the final content. The 0 sets no minimum width.
                    ws.Cells.AutoFitColumns(0);
                    xlPackage.Workbook.Properties.Title = "----";
                    xlPackage.Workbook.Properties.Author = "--- کامپیوتری شرکت ";
                    xlPackage.Workbook.Properties.Comments = "";
                    // This is the company name
                    xlPackage.Workbook.Properties.Company = "شرکت ...";
                    // Workbook properties are set before Save so they are written into the file.
                    xlPackage.Save();
                    // The saved file is opened with whatever application the system links to its
                    // extension. If that launch fails, the catch below reports an error and
                    // returns false even though the file was already saved.
                    Process.Start(xlPackage.File.FullName);
                }
            }
            catch
            {
                // Any failure, from a locked or invalid path to the launch above, ends in this
                // message and a false result. Nothing is rethrown.
                MessageBoxFa.Show("امکان باز کردن فایل اکسل وجود ندارد",
                    "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// خروجی دادن داده ها به اکسل
        /// نسخه کلاسیک
        /// </summary>
        /// <param name="path">مسیر ذخیره فایل</param>
        /// <param name="headers">عنوان ستون ها</param>
        /// <param name="data">داده ها</param>
        /// <returns>بله</returns>
        public static bool ExportExcelClassic(string path, List<string> headers, List<string[]> data)
        {
            // The classic export writes every value as text, applies no styling, and does not open
            // the file after saving.
            try
            {
                var f = new FileInfo(path);
                if (f.Exists)
                {
                    f.Delete();
                    f = new FileInfo(path);
                }

                using (var xlPackage = new ExcelPackage(f))
                {
                    var ws = xlPackage.Workbook.Worksheets.Add("تعمیرگاه");

                    for (int j = 0; j < headers.Count; j++)
                    {
                        ws.Cells[1, j + 1].Value = headers[j];
                    }

                    for (int i = 0; i < data.Count; i++)
                    {
                        for (int j = 0; j < data[i].Length; j++)
                        {
                            // Unlike ExportExcel, numeric strings are not converted, so Excel
                            // receives them as text cells.
                            ws.Cells[i + 2, j + 1].Value = data[i][j];
                        }
                    }

                    ws.Cells.AutoFitColumns(0);
                    xlPackage.Workbook.Properties.Title = "Export From WebApi";
                    xlPackage.Workbook.Properties.Author = "ValdaLor";
                    xlPackage.Workbook.Properties.Comments = "";
                    // This is the company name
                    xlPackage.Workbook.Properties.Company = "ValdaLor";
                    xlPackage.Save();
                }
            }
            catch
            {
                MessageBoxFa.Show("امکان باز کردن فایل اکسل وجود ندارد",
                    "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// سازن حاشیه کاغذ پرینت برای پرینت های نرم افزار
        /// </summary>
        public static void SetPrinterPage()
        {
            // Print options are written into the current user's browser page-setup key that the
            // WebBrowser control's printing reads. A missing key is skipped, and any registry
            // error is swallowed.
            try
            {
                string subfolder = @"Software\Microsoft\Internet Explorer\Main\PageSetup";

                //Set the values in the subfolder
                RegistryKey Key = Registry.CurrentUser.OpenSubKey(subfolder, true);
                if (Key != null)
                {
                    // These values are written as DWORDs because the RegistryValueKind is passed
                    // explicitly.
                    Key.SetValue("print_background", 1, RegistryValueKind.DWord);
                    Key.SetValue("print_shrink_to_fit", 9, RegistryValueKind.DWord);
                    Key.SetValue("print_template", 1, RegistryValueKind.DWord);
                    Key.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// سازن  حاشیه پرینتر برای پرینت های نرم افزار
        /// </summary>
        public static void SetPrinterMargin()
        {
            // This writes to a different subkey from SetPrinterPage. The margins are passed as
            // doubles with no value kind, so SetValue stores them as strings made by ToString,
            // such as "1".
            try
            {
                string subfolder = @"Software\Microsoft\Internet Explorer\PageSetup";

                //Set the values in the subfolder
                RegistryKey Key = Registry.CurrentUser.OpenSubKey(subfolder, true);
                if (Key != null)
                {
                    Key.SetValue("margin_top", 1d);
                    Key.SetValue("margin_right", 1d);
                    Key.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// سازن سر و ته صفحه پرینت
        /// </summary>
        public static void SetPrinterHeaderFooter()
        {
            // The printed header and footer are cleared to empty strings so browser printouts
            // carry neither, and a fixed font name is set for printed text.
            try
            {
                string subfolder = @"Software\Microsoft\Internet Explorer\PageSetup";

                //Set the values in the subfolder
                RegistryKey Key = Registry.CurrentUser.OpenSubKey(subfolder, true);
                if (Key != null)
                {
                    Key.SetValue("header", "");
                    Key.SetValue("footer", "");
                    Key.SetValue("font_name", "B Yekan");
                    Key.Close();
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// تبدیل عدد به رشته با خط و رنگ های نمایشی
        /// </summary>
        /// <param name="value">عدد</param>
        /// <param name="money">آیا نیاز به واحد پول می باشد</param>
        /// <returns>نتیجه</returns>
        public static string ToNumberString(this double value, bool money)
        {
            // This extension form formats with the shared DisplayData settings, so it needs
            // ReadDisplayInfo to have run first.
            return ToNumberString(value, money, DisplayData);
        }

        /// <summary>
        /// تبدیل عدد به رشته با خط و رنگ های نمایشی
        /// </summary>
        /// <param name="value">عدد</param>
        /// <param name="money">آیا نیاز به واحد پول می باشد</param>
        /// <param name="info">اطلاعات نمایشی</param>
        /// <returns>نتیجه</returns>
        public static string ToNumberString(double value, bool money, DisplayInfo info)
        {

            // f comes from the money or value setting. Zero or a negative f gives -f optional
            // decimal places ('#'). A positive f rounds to a multiple of 10^f. For example, f = -2
            // formats 1234.5 as "1,234.5", and f = 3 turns 1234567 into 1235 × 1000 = 1,235,000.
            int f = money ? info.FormatMoney : info.FormatValue;
            string p = "";
            double v = value;
            if (f <= 0)
            {
                for (int i = 0; i < f * -1; i++)
                {
                    p += "#";
                }
                p = "#,###,###,##0." + p;
            }
            else
            {
                p = "#,###,###,##0";
                // Math.Round defaults to round-half-to-even, so with f = 3 the value 2500 becomes
                // 2000 and 3500 becomes 4000.
                v = Math.Round(v / Math.Pow(10, f), 0) * Math.Pow(10, f);
            }
            // money mode
            if (!money)
            {
                // Without money mode the integer grouping part is dropped from the pattern. f = -2
                // then leaves ".##", which prints the integer digits without thousands separators.
                p = p.Replace("#,###,###,##0", "");
            }
            // The three-section pattern means positive;negative;zero. The negative section has no
            // minus sign, so -1500 prints as "1,500", and zero prints as "-". The digits are then
            // passed through DateFormatter.ToLocalDigits.
            return DateFormatter.ToLocalDigits(v.ToString(p + ";" + p + ";\\-"));
        }

        /// <summary>
        /// تبدیل عدد به رشته با خط و رنگ های نمایشی
        /// </summary>
        /// <param name="value">عدد</param>
        /// <param name="money">آیا نیاز به واحد پول می باشد</param>
        /// <param name="leftNegative">انفی در سمت چپ عدد باشد</param>
        /// <returns>نتیجه</returns>
        public static string ToNumberStringList(double value, bool money, bool leftNegative)
        {
            // This list variant reads DisplayData directly and uses the shorter "#,##0" pattern,
            // which groups the same way as the longer one. It skips the local-digit step.
            int f = money ? DisplayData.FormatMoney : DisplayData.FormatValue;
            string p = "";
            double v = value;
            if (f <= 0)
            {
                for (int i = 0; i < f * -1; i++)
                {
                    p += "#";
                }
                p = "#,##0." + p;
            }
            else
            {
                p = "#,##0";
                v = Math.Round(v / Math.Pow(10, f), 0) * Math.Pow(10, f);
            }
            // money mode
            if (!money)
            {
                p = p.Replace("#,##0", "");
            }
            // With leftNegative, a one-section pattern is used, so negatives keep their minus sign
            // and zero prints as "0" rather than "-".
            if (leftNegative)
                return v.ToString(p);
            return v.ToString(p + ";" + p + ";\\-");
        }

        /// <summary>
        /// تبدیل عدد به رشته با خط و رنگ های نمایشی
        /// برای لیست ها و پرینت های لیست
        /// </summary>
        /// <param name="value">عدد</param>
        /// <param name="money">آیا عدد پولی</param>
        /// <returns>نتیجه</returns>
        public static string ToNumberStringList(double value, bool money)
        {
            return ToNumberStringList(value, money, false);
        }

        /// <summary>
        /// خواندن مقادیر فایل پیکربندی
        /// </summary>
        public static void ReadDisplayInfo()
        {
            // A new DisplayInfo replaces the shared instance before it is read, so every helper
            // that reads DisplayData sees only the freshly loaded values.
            DisplayData = new DisplayInfo();
            DisplayData.Read();
        }

        /// <summary>
        /// اصلاح موارد غلط مقادیر نمایشی آیتم فاکتور
        /// </summary>
        public static void CorrectItemValues()
        {
            // The repair work runs on the shared connection, which is opened here and closed near
            // the end of this method.
            OpenConnection();
            OleDbDataReader dr = new OleDbCommand("SELECT eval FROM HesabVars", DatabaseHelper.Conn).ExecuteReader();
            DisplayInfo info;
            bool updateInfo;
            if (dr.Read())
            {
                // The eval value is a '#'-separated list. With fewer than 13 fields it is rebuilt
                // as the first ten fields, an extra empty field, then old fields 10 and 11. For 12
                // fields a0 to a11, this gives "a0#...#a9##a10#a11#".
                string[] vals = dr["eval"].ToString().Split('#');
                if (vals.Length < 13)
                {
                    string res = "";
                    for (int i = 0; i < 10; i++)
                    {
                        res += vals[i] + "#";
                    }
                    res += "#";
                    res += vals[10] + "#" + vals[11] + "#";
                    OleDbCommand updateCmd = new OleDbCommand("UPDATE HesabVars SET eval = @eval", DatabaseHelper.Conn);
                    updateCmd.Parameters.AddWithValue("@eval", res);
                    // The whole eval column is overwritten for every row in HesabVars, with no
                    // WHERE clause.
                    updateCmd.ExecuteNonQuery();

                }

            }
            else
            {
                // When HesabVars has no row at all, one is inserted whose eval is made only of
                // separators, so every field in it is empty.
                DatabaseHelper.SendQuery("INSERT INTO HesabVars (eval) VALUES('#########################')");
            }
            // The reader must be closed before the scalar queries below run on the same
            // connection.
            dr.Close();

            // The serial repairs run when their check finds rows; the others run only when their
            // check count is 0. The checks and fixes are paired, so
            // changing one means changing its partner.
            if ((int)DatabaseHelper.ExecuteScalar("SELECT count(*) FROM AnbarSale WHERE isnull(SNSale) or SNSale = ''") > 0)
                DatabaseHelper.SendQuery("UPDATE AnbarSale SET SNSale = 'false' WHERE isnull(SNSale) or SNSale = ''");
            if ((int)DatabaseHelper.ExecuteScalar("SELECT count(*) FROM AnbarRecive WHERE isnull(SNRecive) or SNRecive = ''") > 0)
                DatabaseHelper.SendQuery("UPDATE AnbarRecive SET SNRecive = 'false' WHERE isnull(SNRecive) or SNRecive = ''");
            if ((int)DatabaseHelper.ExecuteScalar("SELECT count(*) FROM AnbarFactorSaleHistory WHERE isnull(SNSale) or SNSale = ''") > 0)
                DatabaseHelper.SendQuery("UPDATE AnbarFactorSaleHistory SET SNSale = 'false' WHERE isnull(SNSale) or SNSale = ''");
            if ((int)DatabaseHelper.ExecuteScalar("SELECT count(*) FROM AnbarFactorReciveHistory WHERE isnull(SNRecive) or SNRecive = ''") > 0)
                DatabaseHelper.SendQuery("UPDATE AnbarFactorReciveHistory SET SNRecive = 'false' WHERE isnull(SNRecive) or SNRecive = ''");
            if ((int)DatabaseHelper.ExecuteScalar("<check-query-1>") == 0)
                DatabaseHelper.SendQuery("<fix-query-1>");
            if ((int)DatabaseHelper.ExecuteScalar("<check-query-2>") == 0)
                DatabaseHelper.SendQuery("<fix-query-2>");

            // A fresh DisplayInfo is built, and updateInfo stays false unless the display check
            // below finds a count of 0. Only in that case is a block of rows inserted and read
            // back.
            info = new DisplayInfo();
            updateInfo = false;
            if ((int)DatabaseHelper.ExecuteScalar("<display-check-query>") == 0)
            {
                DatabaseHelper.SendQuery("<display-insert-query>");
                info = new DisplayInfo();
                dr = new OleDbCommand("<display-select-query>", DatabaseHelper.Conn).ExecuteReader();
                dr.Read();
                // The first four rows are read in order. When their name or logo text equals fixed
                // strings, the matching DisplayInfo fields are set to 1, and every other field
                // keeps its constructor default.
                if (dr["name"].ToString() == "Sample Trading Co")
                {
                    info.Name = 1;
                }
                if (dr["logo"].ToString() == "ver3")
                {
                    info.Logo = 1;
                }
                dr.Read();
                if (dr["name"].ToString() == "Technical office")
                {
                    info.Tel = 1;
                }
                if (dr["logo"].ToString() == "Factor Sale")
                {
                    info.FactorGroup = 1;
                }
                dr.Read();
                if (dr["name"].ToString() == "Arman Rostami")
                {
                    info.Address = 1;
                }
                if (dr["logo"].ToString() == "nim")
                {
                    info.FactorSubGroup = 1;
                }
                dr.Read();
                if (dr["name"].ToString() == "ver3")
                {
                    info.FactorSerial = 1;
                }
                dr.Close();
                // The collected flags are saved only after the connection is closed at the end of
                // this method.
                updateInfo = true;
            }

            // Each of these checks inserts a DisplayData row whose Code and Idol are the same
            // number, 1 to 5, when its count query returns 0.
            if ((int)DatabaseHelper.ExecuteScalar("SELECT count(*) FROM DisplayData WHERE Ido <> 1 or Code <> 1") == 0)
                DatabaseHelper.SendQuery("INSERT INTO DisplayData (Name, Logo, Code, Idol) VALUES('','',1,1)");
            if ((int)DatabaseHelper.ExecuteScalar("SELECT count(*) FROM DisplayData WHERE Idx <> 2 or Code <> 2") == 0)
                DatabaseHelper.SendQuery("INSERT INTO DisplayData (Name, Logo, Code, Idol) VALUES('','',2,2)");
            if ((int)DatabaseHelper.ExecuteScalar("SELECT count(*) FROM DisplayData WHERE IdM <> 3 or Code <> 3") == 0)
                DatabaseHelper.SendQuery("INSERT INTO DisplayData (Name, Logo, Code, Idol) VALUES('','',3,3)");

            // The fourth row stores today's date as a short date string in the current culture's
            // format, so the stored text depends on the machine's regional settings.
            if ((int)DatabaseHelper.ExecuteScalar("SELECT count(*) FROM DisplayData WHERE IdM <> 4 or Code <> 4") == 0)
                DatabaseHelper.SendQuery("INSERT INTO DisplayData (Name, Logo, Code, Idol) VALUES('','" + DateTime.Today.ToShortDateString() + "',4,4)");

            if ((int)DatabaseHelper.ExecuteScalar("SELECT count(*) FROM DisplayData WHERE Idu <> 5 or Code <> 5") == 0)
                DatabaseHelper.SendQuery("INSERT INTO DisplayData (Name, Logo, Code, Idol) VALUES('','03FACTORNUM-534',5,5)");

            if ((int)DatabaseHelper.ExecuteScalar("<check-query-3>") == 0)
                DatabaseHelper.SendQuery("<fix-query-3>");
            if ((int)DatabaseHelper.ExecuteScalar("<check-query-4>") == 0)
                DatabaseHelper.SendQuery("<fix-query-4>");
            if ((int)DatabaseHelper.ExecuteScalar("<check-query-5>") == 0)
                DatabaseHelper.SendQuery("<fix-query-5>");
            if ((int)DatabaseHelper.ExecuteScalar("<check-query-6>") == 0)
                DatabaseHelper.SendQuery("<fix-query-6>");
            if ((int)DatabaseHelper.ExecuteScalar("<check-query-7>") == 0)
                DatabaseHelper.SendQuery("<fix-query-7>");
            if ((int)DatabaseHelper.ExecuteScalar("<check-query-8>") == 0)
                DatabaseHelper.SendQuery("<fix-query-8>");
            if ((int)DatabaseHelper.ExecuteScalar("<check-query-9>") == 0)
                DatabaseHelper.SendQuery("<fix-query-9>");
            if ((int)DatabaseHelper.ExecuteScalar("<check-query-10>") == 0)
                DatabaseHelper.SendQuery("<fix-query-10>");
            if ((int)DatabaseHelper.ExecuteScalar("<check-query-11>") == 0)
                DatabaseHelper.SendQuery("<fix-query-11>");
            if ((int)DatabaseHelper.ExecuteScalar("<check-query-12>") == 0)
                DatabaseHelper.SendQuery("<fix-query-12>");
            if ((int)DatabaseHelper.ExecuteScalar("<check-query-13>") == 0)
                DatabaseHelper.SendQuery("<fix-query-13>");
            if ((int)DatabaseHelper.ExecuteScalar("<check-query-14>") == 0)
                DatabaseHelper.SendQuery("<fix-query-14>");
            if ((int)DatabaseHelper.ExecuteScalar("<check-query-15>") == 0)
                DatabaseHelper.SendQuery("<fix-query-15>");
            if ((int)DatabaseHelper.ExecuteScalar("<check-query-16>") == 0)
                DatabaseHelper.SendQuery("<fix-query-16>");
            if ((int)DatabaseHelper.ExecuteScalar("<check-query-17>") == 0)
                DatabaseHelper.SendQuery("<fix-query-17>");
            if ((int)DatabaseHelper.ExecuteScalar("<check-query-18>") == 0)
                DatabaseHelper.SendQuery("<fix-query-18>");
            if ((int)DatabaseHelper.ExecuteScalar("<check-query-19>") == 0)
                DatabaseHelper.SendQuery("<fix-query-19>");
            if ((int)DatabaseHelper.ExecuteScalar("<check-query-20>") == 0)
                DatabaseHelper.SendQuery("<fix-query-20>");
            if ((int)DatabaseHelper.ExecuteScalar("<check-query-21>") == 0)
                DatabaseHelper.SendQuery("<fix-query-21>");
            if ((int)DatabaseHelper.ExecuteScalar("<check-query-22>") == 0)
                DatabaseHelper.SendQuery("<fix-query-22>");

            // This runs on every call, whatever the checks found, and rewrites Flag values of '0'
            // or null as 'false'.
            DatabaseHelper.SendQuery("UPDATE Codes SET Flag = 'false' WHERE Flag = '0' or isnull(flag)");
            // The shared connection is closed here, so callers that need it afterwards must open
            // it again.
            DatabaseHelper.Conn.Close();

            if (updateInfo)
            {
                info.Save();
            }
        }

        /// <summary>
        /// تازه سازی مقادیر نمایشی
        /// </summary>
        public static void InitValues()
        {
            // Order matters here. CorrectItemValues opens and closes the connection and may save
            // new display flags, so it runs before ReadDisplayInfo loads them. Pending database
            // updates are applied last, after all settings are read.
            CorrectItemValues();
            
            DatabaseUpdater.CreateMissingTables();
            SetPrinterHeaderFooter();
            ReadDisplayInfo();
            
            SMS.ReadDB();

            Pattern.ReadDB();

            DatabaseUpdater.ApplyPendingUpdates();

        }

        /// <summary>
        /// ویرایش نمایش واحد پول در چک لیست ها
        /// </summary>
        /// <param name="clb">چک لیست</param>
        public static void EditCheckedListCurrency(ref CheckedListBox clb)
        {
            // The Persian currency word in every item is replaced with the configured currency
            // label, padded with a space on each side.
            for (int i = 0; i < clb.Items.Count; i++)
            {
                clb.Items[i] = clb.Items[i].ToString().Replace("تومان", " " + CurrencyLabel.Currency + " ");
            }
        }

        /// <summary>
        /// ویرایش نمایش واحد پول در لیست ویوها
        /// </summary>
        /// <param name="lv">لیست ویو</param>
        public static void EditListViewCurrency(ref ListView lv)
        {
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                // Only column header text is changed. Item and subitem text is left as it is.
                lv.Columns[i].Text = lv.Columns[i].Text.Replace("تومان", " " + CurrencyLabel.Currency + " ");
            }
        }

        /// <summary>
        /// کپی کردن محتویات دایرکتوری به دایرکتوری دیگر
        /// </summary>
        /// <param name="source">دایرکتوری مبدا</param>
        /// <param name="target">دایرکتوری مقصد</param>
        public static void CopyDirectory(string source, string target)
        {
            // Only the top-level files are copied, overwriting any file of the same name, and
            // subfolders are not copied. Creating the target has no effect when it already exists.
            var sou = new DirectoryInfo(source);

            Directory.CreateDirectory(target);

            foreach (FileInfo file in sou.GetFiles())
            {
                try
                {
                    // A file that fails to copy is skipped silently, so the target can end up with
                    // only part of the source.
                    file.CopyTo(Path.Combine(target, file.Name), true);
                }
                catch { }
            }
        }

        /// <summary>
        /// باز کردن اتصال به دیتابیس
        /// </summary>
        public static void OpenConnection()
        {
            // An already-open connection is treated as fatal: a message is shown, the connection
            // is closed, a new instance is started and the process ends.
            if (DatabaseHelper.Conn.State == ConnectionState.Open)
            {
                MessageBoxFa.Show("دیتابیس در دسترس نمی باشد",
                    "خطای نصب", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                DatabaseHelper.Conn.Close();
                RestartApp();
                Environment.Exit(0);
                return;
            }
            try
            {
                DatabaseHelper.Conn.Open();
            }
            catch
            {
                // Only for a local database or trial mode is the user offered retries. Each Yes
                // tries to open again, and a success returns at once, while No ends the process.
                // In any other setup the failure is swallowed and the method returns with the
                // connection still closed.
                if (DatabaseHelper.IsLocalDatabase || AppSetup.IsTrialMode)
                {
                    string msg = "خطا در اتصال به منبع داده در دسترس نمی باشد . آیا تمایل به تلاش مجدد دارید";
                    if (AppSetup.IsTrialMode)
                    {
                        msg = "خطا در محافظ دیتابیس، آیا تمایل به تلاش مجدد دارید";
                    }
                    while (MessageBoxFa.Show(msg, "خطای اتصال",
                        MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
                    {
                        try
                        {
                            DatabaseHelper.Conn.Open();
                            return;
                        }
                        catch { }
                    }
                    Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// باز کردن اتصال به دیتابیس
        /// </summary>
        public static void OpenConnectionLocal()
        {
            // This local variant has no retry loop, so an exception thrown by Open reaches the
            // caller.
            if (DatabaseHelper.ConnLocal.State == ConnectionState.Open)
            {
                MessageBoxFa.Show("دیتابیس در دسترس نمی باشد",
                    "خطای نصب", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                DatabaseHelper.ConnLocal.Close();
                RestartApp();
                Environment.Exit(0);
                return;
            }

            DatabaseHelper.ConnLocal.Open();
        }

        /// <summary>
        /// راه اندازی مجدد برنامه
        /// </summary>
        public static void RestartApp()
        {
            try
            {
                // A new instance is started from the executable folder under the name
                // DecodedValue01 plus ".exe". A failed launch is ignored, and the current instance
                // still exits.
                Process.Start(Path.Combine(AppSetup.ExecutableDirectory, AppSetup.DecodedValue01 + ".exe"));
            }
            catch { }
            ExitApp();
        }

        /// <summary>
        /// خروج برنامه
        /// </summary>
        public static void ExitApp()
        {
            // AutoExit is set before Application.Exit, so it is already true when forms are closed
            // during the exit.
            AutoExit = true;
            Application.Exit();
        }

        /// <summary>
        /// تشخیص اتصال به اینترنت
        /// </summary>
        /// <returns></returns>
        public static bool IsConnectedtoInternet()
        {
            int Desc;
            // This reports the connection state as the system sees it; no request is sent to any
            // server.
            return InternetGetConnectedState(out Desc, 0);
        }

        /// <summary>
        /// فرمت کردن کد فاکتور
        /// </summary>
        /// <param name="maxID">ایدی بالاترین</param>
        /// <returns></returns>
        public static string GetFactorDate(int maxID)
        {
            PersianCalendar pc = new PersianCalendar();
            // The two-digit Persian year, month and day come first, and maxID is padded to at
            // least three digits. A maxID of 42 adds "042", giving nine characters in all, while
            // 1234 adds four digits and makes the code one character longer.
            string y = pc.GetYear(DateTime.Now).ToString().Substring(2); ;
            string m = pc.GetMonth(DateTime.Now).ToString("00");
            string d = pc.GetDayOfMonth(DateTime.Now).ToString("00");
            return y + m + d + maxID.ToString("000");
        }

        /// <summary>
        /// انواع شیوه های جا به جایی آیتم ها در لیست ویو
        /// </summary>
        public enum MoveDirection
        {
            /// <summary>
            /// یک به بالا
            /// </summary>
            Up,

            /// <summary>
            /// یک به پائین
            /// </summary>
            Down,

            /// <summary>
            /// تا بالا
            /// </summary>
            UpEnd,

            /// <summary>
            /// تا پائین
            /// </summary>
            DownEnd
        }

        /// <summary>
        /// جا به جا کردن آیتم های لیست ویو به یکی از شیوه های بالا و پائین
        /// </summary>
        /// <param name="sender">لیست ویو</param>
        /// <param name="direction">شیوه جا به جایی</param>
        public static void MoveListViewItems(ListView sender, MoveDirection direction)
        {
            // Sorting is turned off and the sorter removed first, so the reinserted item stays at
            // the chosen index instead of being sorted back into place.
            sender.Sorting = SortOrder.None;
            sender.ListViewItemSorter = null;
            // At least one item must be selected, and only the first selected item is moved.
            ListViewItem selectedItem = sender.SelectedItems[0];
            int indexItem = 0;
            switch (direction)
            {
                case MoveDirection.Up:
                    // The target index is worked out before the removal. Up on the first item or
                    // Down on the last gives an index outside the list, so callers must not
                    // request those moves.
                    indexItem = selectedItem.Index - 1;
                    break;
                case MoveDirection.Down:
                    indexItem = selectedItem.Index + 1;
                    break;
                case MoveDirection.UpEnd:
                    indexItem = 0;
                    break;
                case MoveDirection.DownEnd:
                    // Count - 1 is taken before the removal. After removing and reinserting, that
                    // is again the last position.
                    indexItem = sender.Items.Count - 1;
                    break;
                default:
                    break;
            }
            sender.Items.RemoveAt(selectedItem.Index);
            sender.Items.Insert(indexItem, selectedItem);

            // The first column is renumbered from 1 after every move, so it always shows the
            // current row order.
            for (int i = 0; i < sender.Items.Count; i++)
            {
                sender.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
        }


        /// <summary>
        /// جایگزینی متن
        /// </summary>
        /// <param name="lv">کنترلر اصلی</param>
        /// <param name="oldText">متن قدیمی</param>
        /// <param name="newText">متن جدید</param>
        public static void TextReplace(ListView lv, string oldText, string newText)
        {
            // Only column header text is changed. Items are not touched.
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                lv.Columns[i].Text = lv.Columns[i].Text.Replace(oldText, newText);
            }

        }


        /// <summary>
        /// جایگزینی متن
        /// </summary>
        /// <param name="cmb">کنترلر اصلی</param>
        /// <param name="oldText">متن قدیمی</param>
        /// <param name="newText">متن جدید</param>
        public static void TextReplace(ComboBox cmb, string oldText, string newText)
        {
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                cmb.Items[i] = cmb.Items[i].ToString().Replace(oldText, newText);
            }
        }


        /// <summary>
        /// جایگزینی متن
        /// </summary>
        /// <param name="gb">کنترلر اصلی</param>
        /// <param name="oldText">متن قدیمی</param>
        /// <param name="newText">متن جدید</param>
        public static void TextReplace(GroupBox gb, string oldText, string newText)
        {
            // Only direct children of the group box are visited, and nested containers are not
            // searched. The type test uses exact types, so subclasses of ComboBox do not get their
            // items replaced.
            foreach (Control ctrl in gb.Controls)
            {
                ctrl.Text = ctrl.Text.Replace(oldText, newText);
                if (ctrl.GetType() == typeof(ComboBox))
                {
                    TextReplace((ComboBox)ctrl, oldText, newText);
                }
            }
        }

        /// <summary>
        /// جایگزینی متن
        /// </summary>
        /// <param name="ts">کنترلر اصلی</param>
        /// <param name="oldText">متن قدیمی</param>
        /// <param name="newText">متن جدید</param>
        public static void TextReplace(ToolStrip ts, string oldText, string newText)
        {
            // Each item's text and tooltip get the replacement, and tooltips are skipped when
            // null. Items inside drop-down menus are not visited.
            foreach (ToolStripItem item in ts.Items)
            {
                for (int i = 0; i < ts.Items.Count; i++)
                {
                    ts.Items[i].Text = ts.Items[i].Text.Replace(oldText, newText);
                    if (ts.Items[i].ToolTipText != null)
                        ts.Items[i].ToolTipText = ts.Items[i].ToolTipText.Replace(oldText, newText);
                }
            }
        }

        /// <summary>
        /// جایگزینی متن
        /// </summary>
        /// <param name="form">فرم جاری</param>
        /// <param name="oldText">متن قدیمی</param>
        /// <param name="newText">متن جدید</param>
        public static void TextReplace(Form form, string oldText, string newText)
        {
            // Direct children of the form are visited and dispatched by exact type to the other
            // overloads. WebBrowser controls are skipped, and the form's own caption is changed
            // last.
            foreach (Control ctrl in form.Controls)
            {
                if (ctrl.GetType() != typeof(WebBrowser))
                {
                    ctrl.Text = ctrl.Text.Replace(oldText, newText);
                    if (ctrl.GetType() == typeof(GroupBox))
                    {
                        TextReplace((GroupBox)ctrl, oldText, newText);
                    }
                    else if (ctrl.GetType() == typeof(ComboBox))
                    {
                        TextReplace((ComboBox)ctrl, oldText, newText);
                    }
                    else if (ctrl.GetType() == typeof(ListView))
                    {
                        TextReplace((ListView)ctrl, oldText, newText);
                    }
                    else if (ctrl.GetType() == typeof(ToolStrip))
                    {
                        TextReplace((ToolStrip)ctrl, oldText, newText);
                    }
                }
            }
            form.Text = form.Text.Replace(oldText, newText);
        }


        /// <summary>
        /// گرفتن متن دریافت شده از سایت بروزرسانی
        /// </summary>
        /// <param name="url">آدرس</param>
        /// <returns>متن دریافتی</returns>
        public static string GetUrlData(string url)
        {
            using (WebClient wc = new WebClient())
            {
                // These ServicePointManager settings apply to the whole process, so every later
                // request also uses TLS 1.2 and the raised connection limit.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.DefaultConnectionLimit = 9999;
                try
                {
                    wc.Headers.Add("accept-encoding", "gzip");
                    wc.Headers[HttpRequestHeader.ContentType] = "in software";
                    wc.Encoding = Encoding.UTF8;
                    wc.Headers[HttpRequestHeader.AcceptEncoding] = "utf-8";
                    wc.Headers.Add("user-agent", "in software");
                    // The response is first read as a gzip stream. If anything in this attempt
                    // throws, for example a body that is not gzip, a second request is sent.
                    return new StreamReader(new GZipStream(wc.OpenRead(url), CompressionMode.Decompress)).ReadToEnd();
                }
                catch
                {
                    // The fallback download reuses the headers set above and decodes the text as
                    // UTF-8. An exception here reaches the caller.
                    return wc.DownloadString(url);
                }

            }

        }

        /// <summary>
        /// تازه سازی تنظیمات فونت های نرم افزار
        /// </summary>
        public static void InitSoftwareFonts()
        {
            // Each font file is written from the embedded resource only when it is missing from
            // the executable folder, and a failed write is ignored. AddFontFile throws
            // FileNotFoundException if the file still does not exist.
            string file1 = Path.Combine(AppSetup.ExecutableDirectory, "B_Yekan.ttf");
            if (!File.Exists(file1))
            {
                try
                {
                    File.WriteAllBytes(file1, ValdaLor.Sources.MainResource.B_Yekan);
                }
                catch { }
            }
            // Fonts must be added before GetSoftwareFont is called; until then the collections
            // have no families.
            PfcYekan.AddFontFile(file1);

            string file3 = Path.Combine(AppSetup.ExecutableDirectory, "B_Yekan_En.ttf");
            if (!File.Exists(file3))
            {
                try
                {
                    File.WriteAllBytes(file3, ValdaLor.Sources.MainResource.B_Yekan_En);
                }
                catch { }
            }
            PfcYekanEn.AddFontFile(file3);

            string file2 = Path.Combine(AppSetup.ExecutableDirectory, "B_Koodak.ttf");
            if (!File.Exists(file2))
            {
                try
                {
                    File.WriteAllBytes(file2, ValdaLor.Sources.MainResource.B_Koodak);
                }
                catch { }
            }
            PfcKoodak.AddFontFile(file2);
        }

        /// <summary>
        /// فونت های بوت نرم افزار
        /// </summary>
        public static PrivateFontCollection PfcYekan = new PrivateFontCollection();
        /// <summary>
        /// These collections are created when the class loads and stay empty until
        /// InitSoftwareFonts adds their files.
        /// </summary>
        public static PrivateFontCollection PfcYekanEn = new PrivateFontCollection();
        public static PrivateFontCollection PfcKoodak = new PrivateFontCollection();

        /// <summary>
        /// گرفتن فونت براساس ایندکس
        /// </summary>
        /// <param name="index">ایندکس فرنت</param>
        /// <returns></returns>
        public static Font GetSoftwareFont(int index)
        {
            // Indexes 0 to 5 use the private font collections and 6 and 7 use an installed family
            // name; any other index returns null. If a collection is still empty, Families[0]
            // throws, and the catch returns the installed family at 9 points.
            Font font = null;
            try
            {
                switch (index)
                {
                    case 0:
                        font = new Font(PfcYekan.Families[0], 9.5f, FontStyle.Regular);
                        break;
                    case 1:
                        font = new Font(PfcYekan.Families[0], 11.5f, FontStyle.Regular);
                        break;
                    case 2:
                        font = new Font(PfcYekanEn.Families[0], 11, FontStyle.Regular);
                        break;
                    case 3:
                        font = new Font(PfcYekanEn.Families[0], 13, FontStyle.Regular);
                        break;
                    case 4:
                        font = new Font(PfcKoodak.Families[0], 10, FontStyle.Bold);
                        break;
                    case 5:
                        font = new Font(PfcKoodak.Families[0], 12, FontStyle.Bold);
                        break;
                    case 6:
                        font = new Font("B Yekan", 9, FontStyle.Regular);
                        break;
                    case 7:
                        font = new Font("B Yekan", 11, FontStyle.Regular);
                        break;
                }
            }
            catch
            {
                font = new Font("B Yekan", 9, FontStyle.Regular);
            }
            return font;
        }

        /// <summary>
        /// حذف تصاویر جانبی اشخاص
        /// </summary>
        public static void DeletePersonPics()
        {
            // Only files with a .jpg extension, compared without regard to case, are deleted from
            // the folder made of InstallDirectory and DecodedValue06. If that folder is missing,
            // GetFiles throws to the caller.
            foreach (string filename in Directory.GetFiles(AppSetup.InstallDirectory + "\\" + AppSetup.DecodedValue06))
            {
                if (Path.GetExtension(filename).ToLower() == ".jpg")
                {
                    try
                    {
                        // A file that cannot be deleted is skipped, and the loop goes on with the
                        // rest.
                        File.Delete(filename);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// محل گرفتن خطاهای جاری در نرم افزار
        /// </summary>
        /// <param name="exp">اکسپشن</param>
        public static void ExceptionHandler(Exception exp)
        {
            // The exception is only logged as text. Nothing is rethrown, so callers go on after
            // calling this.
            ValdaLor.Classes.LogHelper.TextLogError(exp);
        }
    }
}
