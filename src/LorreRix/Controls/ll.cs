namespace LorreRix.Controls
{
    /// <summary>
    /// Texts of the update window.
    /// </summary>
    internal static class ll
    {
        internal static string AlredyUpToDate = "نسخه برنامه به روز است.";
        internal static string AutoCheckUpdateOnStart = "بررسی خودکار بروزرسانی هنگام شروع برنامه";
        internal static string Checking = "در حال بررسی بروزرسانی ...";
        internal static string DownLoaded = "دریافت شد";
        /// <summary>
        /// Ends with a line break so further text can follow on its own line.
        /// </summary>
        internal static string DownloadSucessfully = "نسخه جدید با موفقیت دریافت شد.\r\n";
        internal static string Downloading = "در حال دریافت نسخه جدید ...";
        internal static string ErrCheckingForUpdates = "خطا در بررسی بروزرسانی";
        internal static string ErrDownloading = "خطا در دریافت نسخه جدید";
        internal static string ErrExecutingInstaller = "خطا در اجرای برنامه نصب";
        internal static string ErrTitle = "خطا";
        internal static string InfromationTitle = "اطلاعات";
        internal static string MustUpdate = "برای ادامه باید برنامه بروزرسانی شود.";
        /// <summary>
        /// {0} is the current version and {1} the new one, so the format arguments must come in
        /// that order.
        /// </summary>
        internal static string NewVerAvailable = "نسخه {1} برنامه آماده دریافت است (نسخه فعلی {0}). آیا دریافت شود؟";
        internal static string Question = "پرسش";
        internal static string SureToUpdate = "آیا برنامه اکنون بروزرسانی شود؟";
        /// <summary>
        /// Also ends with a line break for text that follows.
        /// </summary>
        internal static string UpdateInfo = "برای نصب، برنامه بسته و پس از نصب دوباره باز می شود.\r\n";
        internal static string check_update = "بررسی بروزرسانی";
    }
}
