/*
 * Validates "address[:port]" strings and reports the running assembly version to a web service.
 * NeedSendVersion compares the assembly version with the last version recorded in
 * Utils.DisplayData and also honours a stored pending flag. SendVersion posts the version on a
 * background thread and retries through a second service endpoint if the first call throws. On
 * success it writes the version back, so the version comparison stops asking for another send.
 */
using System;
using ValdaLor.Code;
using System.Threading;
using System.Text.RegularExpressions;
using EasyWS.ir.valdalor.product_version;
using EasyWS.ir.valdalor.product_log;
using System.Reflection;
using System.Data;
using EasyWS.ir.valdalors_log;
using Common;
using Config;
using AppConfig;

namespace ValdaLor.Classes
{
    public class Internet
    {
        public static bool IsValidIP(string ipAddress)
        {
            // A null or empty address is accepted as valid.
            if (string.IsNullOrEmpty(ipAddress))
                return true;
            string[] spIP = ipAddress.Split(new char[] { ':' });
            if (spIP.Length > 2)
                return false;
            string ip = spIP[0];
            // With no port given, "80" is only run through the parse check below; the method
            // returns only a bool, so neither the address nor the port is kept.
            string port = "80"; 
            if (spIP.Length == 2)
                port = spIP[1];
            if (ip.Split(new char[] { '.' }).Length != 4)
                return false;
            if (!Regex.IsMatch(ip, @"^[\d]{1,3}\.[\d]{1,3}\.[\d]{1,3}\.[\d]{1,3}$"))
                return false;
            ushort portNum;
            if (!ushort.TryParse(port, out portNum))
                return false;

            return true;
        }


        public static bool NeedSendVersion()
        {
            try
            {
                // A stored value that is not a valid version string makes this constructor throw,
                // and the empty catch then returns false.
                Version sendVersionName = new Version(Utils.DisplayData.SendVersionName);
                if (Assembly.GetExecutingAssembly().GetName().Version.CompareTo(sendVersionName) > 0)
                {
                    Utils.DisplayData.SendVersionStatus = false;
                    return true;
                }
                // Otherwise a send is requested only when the stored flag reads "true", ignoring
                // case and surrounding spaces.
                if (Utils.DisplayData.SendVersionStatus.ToString().ToLower().Trim() == "true")
                {
                    return true;
                }
            }
            catch { }
            return false;
        }
        public static void SendVersion()
        {
            bool status = false;
            // The product ID is parsed on the calling thread, so a non-numeric value throws here
            // before any thread starts.
            int productID = int.Parse(AppSetup.ProductID);
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            Thread thr = new Thread(new ThreadStart(
                delegate
                {
                    try
                    {
                        VersionWebService veWS = new VersionWebService();
                        status = veWS.AddVersion(HardwareData.SystemCode, ConfigFlags.DisplaySettings2.MacAddress, productID, version);
                    }
                    catch
                    {
                        // The alternate endpoint is tried only when the first call throws; a false
                        // result from the first service does not trigger it.
                        try
                        {
                            EasyWS.ir.valdalors_version.VersionWebService veWS = new EasyWS.ir.valdalors_version.VersionWebService();
                            status = veWS.AddVersion(HardwareData.SystemCode, ConfigFlags.DisplaySettings2.MacAddress, productID, version);
                        }
                        catch { }
                    }
                    finally
                    {
                        if (status)
                        {
                            // The version is recorded only if the shared connection is closed at
                            // this moment; if it is open, nothing is saved and NeedSendVersion
                            // will ask again.
                            if (DatabaseHelper.Connection.State == System.Data.ConnectionState.Closed)
                            {
                                Utils.OpenConnection();
                                Utils.DisplayData.SendVersionName = "" + version;
                                DatabaseHelper.Connection.Close();
                            }
                        }
                    }

                }
                ));
            thr.Start();
        }
    }
}
