namespace ValdaLor.Classes
{
    public static class HardwareData
    {
        /// <summary>
        /// The code that names this machine to the vendor's services.
        /// </summary>
        public static string SystemCode
        {
            get { return LicenseHelpers.CryptoHelper.GetMachineCode(); }
        }
    }
}
