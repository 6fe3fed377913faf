/*
 * Runs a licence and machine check on a background thread: it reads stored codes and a
 * '#'-separated hash list from the local database, builds a hardware fingerprint from WMI queries,
 * saves the fingerprint to that list when it is new, registers it with one of two web services,
 * and then validates the activation code against this machine. CheckHash is the entry point and
 * calls ComputeSystemHash, CheckMacList (which may call RegisterSystem) and ReactivationCheck, in
 * that order. Shared state is the static RunningTask flag and the single connection held by
 * Common.DatabaseHelper. Each step opens and closes that connection itself and skips its database
 * work when it is already open. Hardware, database and web failures are mostly swallowed, while
 * activation mismatches show a message and call Utils.ExitApp.
 */
using ValdaLor.Controls;
using System;
using System.Data.OleDb;
using System.Text;
using System.Management;
using System.Text.RegularExpressions;
using System.Threading;
using System.Linq;

namespace ValdaLor.Code
{
    public class SystemHash
    {
        /// <summary>
        /// While this is true, the worker thread in CheckHash waits in 20 ms steps before touching
        /// the database, so other code can set it to hold the check back.
        /// </summary>
        public static bool RunningTask =false;
        /// <summary>
        /// Returns at once; all work runs on the thread started at the end, so callers get no
        /// result, and exceptions raised on that thread are not caught here.
        /// </summary>
        public static void CheckHash()
        {
            Thread run = new Thread(() =>
            {
                // The disk-info test runs only for one product tag; for other tags the thread goes
                // straight on to the wait and database steps.
                if (LicenseHelpers.CryptoHelper.ProductTag == Strings.StringTable.Get(-1966815236 ^ -1966851666))
                {
                    // diskInfo always ends up holding a string: the call's result, or a fixed
                    // fallback when the call throws. A match with the value tested below ends the
                    // thread before any database or network work.
                    string diskInfo = Strings.StringTable.Get(~-1684291707 ^ 1684323526);
                    try
                    {
                        diskInfo = LicenseHelpers.CryptoHelper.GetLocalDiskInfo();
                    }
                    catch
                    {
                        diskInfo = Strings.StringTable.Get(1025689694 ^ 1025651938);
                    }
                    if (diskInfo == Strings.StringTable.Get(310633201 ^ 310582861))
                    {
                        return;
                    }
                }

                // If RunningTask never becomes false, the thread waits forever and no check runs.
                while (RunningTask)
                    Thread.Sleep(20);

                Utils.OpenConnectionLocal();
                // A single query supplies the user code, activation code, stored hash list and
                // server-only flag read below.
                OleDbDataReader reader = new OleDbCommand(
                    Strings.StringTable.Get(unchecked(127475729 + 2094531037) ^ -2073462516),
                    Common.DatabaseHelper.Connection).ExecuteReader();
                reader.Read();
                String uCode = reader[Strings.StringTable.Get(~1747317020 ^ -1747258379)].ToString();
                reader.Read();
                String aCode = reader[Strings.StringTable.Get(-525825885 ^ -525830731)].ToString();
                reader.Read();
                String macInfo = reader[Strings.StringTable.Get(91772200 ^ 91793470)].ToString();
                // bool.Parse accepts only "True" or "False", ignoring case and surrounding spaces;
                // any other value throws, and nothing on this thread catches it, so the later
                // checks do not run.
                bool onlySever = bool.Parse(reader[Strings.StringTable.Get(unchecked(127475729 + 2094531037) ^ -2072705454)].ToString());
                // Closing here matters: CheckMacList and RegisterSystem return early or skip their
                // updates when the shared connection is already open.
                reader.Close();
                Common.DatabaseHelper.Connection.Close();
                // The fingerprint must be computed before CheckMacList, which looks for it in the
                // stored list; ReactivationCheck runs last and does not use the fingerprint.
                String md5Data = ComputeSystemHash(uCode);
                SystemHash.CheckMacList(uCode, md5Data, macInfo, onlySever);
                SystemHash.ReactivationCheck(uCode, aCode);
            });
            run.Start();
        }

        /// <summary>
        /// Calls the web service picked by server (1 or 2); any other number returns false with no
        /// call. Exceptions from the web call are not caught here, which is what lets CheckMacList
        /// fall back to the second server.
        /// </summary>
        static bool RegisterSystem(int server, string uCode, string mac_list)
        {
            bool b = false;
            if (server == 1)
                b = new EasyWS.ir.valdalor.product_system.SystemWebService().AddSystem(Strings.StringTable.Get(-585572937 << 1 ^ -1170861546), uCode, LicenseHelpers.CryptoHelper.ProductTag, mac_list);
            else if (server == 2)
                b = new EasyWS.ir.valdalors_system.SystemWebService().AddSystem(Strings.StringTable.Get(-1369901769 ^ -1369482161), uCode, LicenseHelpers.CryptoHelper.ProductTag, mac_list);

            // After a successful registration a fixed statement updates the local database. If the
            // connection is already open the method returns true and skips that update; database
            // errors are swallowed and the web result is still returned.
            if (b)
            {
                try
                {
                    if (Common.DatabaseHelper.Connection.State == System.Data.ConnectionState.Open)
                    {
                        return true;
                    }
                    Common.DatabaseHelper.Connection.Open();
                    Common.DatabaseHelper.Execute(Strings.StringTable.Get(unchecked(852692946 + 252687267) ^ 1105554145));
                    Common.DatabaseHelper.Connection.Close();
                }
                catch { }
            }
            return b;
        }

        /// <summary>
        /// Looks for systemHash among the '#'-separated entries of macInfo. When it is missing, the
        /// hash is appended and saved, then registration follows. Example: macInfo "" splits into
        /// one empty entry, so nothing matches and the stored list becomes just systemHash.
        /// </summary>
        static void CheckMacList(string uCode, string systemHash, string macInfo, Boolean onlySever)
        {
            bool saveMac = false;
            String straMacs = macInfo;
            char[] separators = new char[] { '#' };
            saveMac = macInfo.Split(separators).Any(h => {
                return h == systemHash;
            });
            if (!saveMac)
            {
                // An open connection ends the whole method, skipping both the save and the
                // registration.
                if (Common.DatabaseHelper.Connection.State == System.Data.ConnectionState.Open) return;
                Common.DatabaseHelper.Connection.Open();
                try
                {
                    OleDbCommand command = new OleDbCommand(
                    Strings.StringTable.Get(-585572937 << 1 ^ -1170861714),
                    Common.DatabaseHelper.Connection);
                    // New hashes are joined onto the existing list with a separator string from
                    // the table, so the list grows by one entry per unseen fingerprint.
                    if (macInfo == "") straMacs = systemHash;
                    else straMacs = macInfo + Strings.StringTable.Get(-1440235460 ^ -1440226518) + systemHash;
                    command.Parameters.AddWithValue(Strings.StringTable.Get(unchecked(1426230147 + -1484821630) ^ -58303085), straMacs);
                    command.ExecuteNonQuery();
                }
                catch { }
                // Runs whether or not the update failed, since the catch above is empty.
                Common.DatabaseHelper.Connection.Close();
            }

            // Registration runs on every call when onlySever is false; when it is true, it runs
            // only for a newly seen hash.
            if (!onlySever || !saveMac)
            {
                try
                {
                    RegisterSystem(1, uCode, straMacs);
                }
                catch
                {
                    // Server 2 is tried only when server 1 throws; a false result from server 1
                    // does not trigger the fallback.
                    try
                    {
                        RegisterSystem(2, uCode, straMacs);
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// Builds one long string from uCode, the product tag, WMI property values and system-disk
        /// properties, then returns it encrypted with a fixed key. The same hardware therefore
        /// yields the same hash, which is what lets CheckMacList find it in the stored list.
        /// </summary>
        static string ComputeSystemHash(string uCode)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(uCode + Strings.StringTable.Get(118676632 ^ 118847038) + LicenseHelpers.CryptoHelper.ProductTag + Strings.StringTable.Get(1984844393 ^ 1984559301));
            // classes[i] is queried and items[i] lists the properties read from it; both have five
            // entries, and adding a class without a matching property array would leave a null
            // slot in items.
            string[] classes = {
                Strings.StringTable.Get(1919819027 ^ -1045401791 ^ -1277568800),
                Strings.StringTable.Get(unchecked(-(-488126055)) ^ 488610951),
                Strings.StringTable.Get(-555002266 ^ -554893980),
                Strings.StringTable.Get(-5283729 ^ -5715083),
                Strings.StringTable.Get(-653010601 ^ -652971413) };
            string[] itemOne = {
                Strings.StringTable.Get(unchecked(1238078683 + -222499551) ^ 1015662420),
                Strings.StringTable.Get(-1677377813 >> 3 ^ -209591961),
                Strings.StringTable.Get(1707867869 ^ 1707890091),
                Strings.StringTable.Get(1731653178 ^ 1731700960),
                Strings.StringTable.Get(175533786 ^ 175228232) };
            string[] itemTwo = {
                Strings.StringTable.Get(-(1188199209) ^ -1188417683),
                Strings.StringTable.Get(-898737382 ^ 1976526601 ^ -1079944757),
                Strings.StringTable.Get(1396272837 ^ 1396622611),
                Strings.StringTable.Get(929966722 ^ 929661298),
                Strings.StringTable.Get(992755728 - 2124515157 ^ -1131676141),
                Strings.StringTable.Get(423652133 ^ 424134441),
                Strings.StringTable.Get(-1974471774 ^ -1974968446),
                Strings.StringTable.Get(-186331871 ^ -186425065),
                Strings.StringTable.Get(925632844 ^ 925607178),
                Strings.StringTable.Get(-555002266 ^ -554894846),
                Strings.StringTable.Get(-1260522911 ^ -1260757479),
                Strings.StringTable.Get(139606148 << 5 ^ 172014598) };
            string[] itemThr = {
                Strings.StringTable.Get(1558912090 ^ 1559017440),
                Strings.StringTable.Get(687437100 << 2 ^ -1545437242),
                Strings.StringTable.Get(1396680984 ^ 1396633538),
                Strings.StringTable.Get(123939433 - -1607469971 ^ 1731500390),
                Strings.StringTable.Get(1091804875 ^ 1091842569),
                Strings.StringTable.Get(1025689694 ^ 1025860788),
                Strings.StringTable.Get(852692946 + 252687267 ^ 1105555069) };
            string[] itemFou = {
                Strings.StringTable.Get(-(-332884060) ^ 332448742),
                Strings.StringTable.Get(-(-312381408) ^ 312464168),
                Strings.StringTable.Get(-1284834497 - 135821930 ^ -1420481629),
                Strings.StringTable.Get(1121010094 >> 3 ^ 140209903),
                Strings.StringTable.Get(139606148 << 5 ^ 172015010),
                Strings.StringTable.Get(-1951064867 ^ -1951223315) };
            string[] itemFiv = {
                Strings.StringTable.Get(-2135152149 ^ -2135194415),
                Strings.StringTable.Get(-525825885 ^ -525800069),
                Strings.StringTable.Get(-93169709 ^ -92931405),
                Strings.StringTable.Get(unchecked(-1740300855 - 379479391) ^ -2119696720),
                Strings.StringTable.Get(-1713910655 ^ -1713994527) };
            string[] diskItems = {
                Strings.StringTable.Get(unchecked(127475729 + 2094531037) ^ -2073008314),
                Strings.StringTable.Get(1037615636 ^ 1038053220),
                Strings.StringTable.Get(1984844393 ^ 1984560971),
                Strings.StringTable.Get(-(-860395824) ^ 860828230),
                Strings.StringTable.Get(-831817832 + 990983990 ^ 159056730) };
            string[][] items = new string[classes.Length][];
            items[0] = itemOne; items[1] = itemTwo; items[2] = itemThr; items[3] = itemFou; items[4] = itemFiv;
            for (int index = 0; index < classes.Length; index++)
            {
                string cs = classes[index];
                // Each query is a fixed prefix plus the class name; Get() runs it once here for
                // the count and again for the foreach.
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(Strings.StringTable.Get(unchecked(1316448684 + -2131816934) ^ -815718842) + cs);
                if (searcher.Get().Count > 0)
                {
                    foreach (ManagementObject vs in searcher.Get())
                    {
                        // Properties are joined by a separator and each instance is closed with a
                        // terminator. Example: a class with five properties and two instances adds
                        // four separators and one terminator per instance.
                        for (int z_ = 0; z_ < items[index].Length; z_++)
                        {
                            if (z_ > 0)
                            {
                                builder.Append(Strings.StringTable.Get(unchecked(237508305 - -1858200092) ^ 2095993419));
                            }
                            // A property that throws is skipped but its separator is already
                            // written, so the remaining values keep their positions.
                            try
                            {
                                builder.Append(NormalizeValue(vs[items[index][z_]]));
                            }
                            catch { }
                        }
                        builder.Append(Strings.StringTable.Get(-1400121827 ^ -1400079183));
                    }
                }
                else
                {
                    // With no instances, Length - 1 placeholders are written, starting at 1; for
                    // the twelve-name second array that is eleven. No terminator follows in this
                    // case.
                    for (int vss0 = 1; vss0 < items[index].Length; vss0++)
                    {
                        builder.Append(Strings.StringTable.Get(1731653178 ^ 1731282076));
                    }
                }
            }

            // When no system disk is found, nothing is appended for it and the hash depends only
            // on the values above.
            ManagementObject disk = FindSystemDisk();
            if (disk != null)
            {
                for (int h_ = 0; h_ < diskItems.Length; h_++)
                {
                    if (h_ > 0)
                    {
                        builder.Append(Strings.StringTable.Get(-863996065 << 4 ^ -939466922));
                    }
                    try
                    {
                        builder.Append(NormalizeValue(disk[diskItems[h_]]));
                    }
                    catch { }
                }
            }
            // The plain string is never returned; only its encrypted form is compared and saved.
            return LicenseHelpers.CryptoHelper.Encrypt(builder.ToString(), Strings.StringTable.Get(11050499 ^ 11482025));
        }

        /// <summary>
        /// Turns a WMI value into a comparable string: null gives "", otherwise it removes one
        /// substring, applies a regex replacement and trims. It then maps any of a fixed set of
        /// values, compared ignoring case, to a fixed replacement, where the first match wins. Two
        /// suffix checks follow, and if nothing has matched, five substrings are removed with a
        /// trim after each.
        /// </summary>
        private static string NormalizeValue(object value)
        {
            if (value == null)
            {
                return "";
            }
            else
            {
                string text = value.ToString();
                text = text.Replace(Strings.StringTable.Get(~1747317020 ^ -1747082171), "");
                text = Regex.Replace(text, Strings.StringTable.Get(~-977369140 ^ 977720713), Strings.StringTable.Get(1570277292 ^ 1570287600));
                text = text.Trim();
                // Both sides are lower-cased with the current culture, so these are
                // case-insensitive equality tests, not substring tests.
                if (text.ToLower() == Strings.StringTable.Get(1570277292 ^ 1570712168).ToLower())
                {
                    return Strings.StringTable.Get(~-977369140 ^ 977720775);
                }
                if (text.ToLower() == Strings.StringTable.Get(-5283729 ^ -5714321).ToLower())
                {
                    return Strings.StringTable.Get(-2060808429 ^ -2060639949);
                }
                if (text.ToLower() == Strings.StringTable.Get(-863996065 << 4 ^ -939467816).ToLower())
                {
                    return Strings.StringTable.Get(1396680984 ^ 1396180812);
                }
                if (text.ToLower() == Strings.StringTable.Get(-653010601 ^ -652970231).ToLower())
                {
                    return Strings.StringTable.Get(-585572937 << 1 ^ -1170860548);
                }
                if (text.ToLower() == Strings.StringTable.Get(1570277292 ^ 1570711858).ToLower())
                {
                    return Strings.StringTable.Get(-1966815236 ^ -1966905030);
                }
                if (text.ToLower() == Strings.StringTable.Get(-1139466716 >> 1 ^ -569564734).ToLower())
                {
                    return Strings.StringTable.Get(-173935699 ^ -173646525);
                }
                if (text.ToLower() == Strings.StringTable.Get(1037615636 ^ 1038052578).ToLower())
                {
                    return Strings.StringTable.Get(-2086315937 ^ -2086471869);
                }
                if (text.ToLower() == Strings.StringTable.Get(1091804875 ^ 1091842543).ToLower())
                {
                    return Strings.StringTable.Get(-378817279 ^ -378791355);
                }
                if (text.ToLower() == Strings.StringTable.Get(1558912090 ^ 1559016212).ToLower())
                {
                    return Strings.StringTable.Get(unchecked(-(632280625)) ^ -631798089);
                }
                if (text.ToLower() == Strings.StringTable.Get(unchecked(60869803 + -2034337399) ^ -1973884490).ToLower())
                {
                    return Strings.StringTable.Get(-1106657527 ^ -1106374509);
                }
                if (text.ToLower() == Strings.StringTable.Get(-1313072966 ^ -1313097960).ToLower())
                {
                    return Strings.StringTable.Get(-1917668705 ^ -1917510317);
                }
                if (text.ToLower() == Strings.StringTable.Get(1396272837 ^ 1396621585).ToLower())
                {
                    return Strings.StringTable.Get(-45228902 ^ -45452434);
                }
                if (text.ToLower() == Strings.StringTable.Get(unchecked(60869803 + -2034337399) ^ -1973884472).ToLower())
                {
                    return Strings.StringTable.Get(-898737382 ^ 1976526601 ^ -1079604215);
                }
                // Suffix tests are reached only when no exact value above matched.
                if (text.ToLower().EndsWith(Strings.StringTable.Get(1025689694 ^ 1025865852).ToLower()))
                {
                    return Strings.StringTable.Get(-1400121827 ^ -1400084959);
                }
                if (text.ToLower().EndsWith(Strings.StringTable.Get(1919819027 ^ -1045401791 ^ -1277574634).ToLower()))
                {
                    return Strings.StringTable.Get(423652133 ^ 424139635);
                }
                // A Trim after each removal drops spaces left at the ends before the next removal
                // runs.
                text = text.Replace(Strings.StringTable.Get(-418823352 ^ -418905046), "").Trim();
                text = text.Replace(Strings.StringTable.Get(1984844393 ^ 1984894461), "").Trim();
                text = text.Replace(Strings.StringTable.Get(1629788559 ^ 1629871667), "").Trim();
                text = text.Replace(Strings.StringTable.Get(1629788559 ^ 1629871853), "").Trim();
                text = text.Replace(Strings.StringTable.Get(1326547134 ^ 1326499676), "").Trim();
                return text;
            }
        }

        /// <summary>
        /// Walks from each physical disk to its partitions and then to their logical disks through
        /// associator queries, and returns the first disk that holds the system drive. Any WMI or
        /// parsing error returns null, as does finding no match.
        /// </summary>
        private static ManagementObject FindSystemDisk()
        {
            try
            {
                // The first two characters of the system directory give the drive, for example
                // "C:\Windows\system32" gives "C:".
                string systemDrive = Environment.SystemDirectory.Substring(0, 2);
                using (var diskSearcher = new ManagementObjectSearcher(
                    Strings.StringTable.Get(unchecked(127475729 + 2094531037) ^ -2072604238)))
                {
                    foreach (ManagementObject diskDrive in diskSearcher.Get())
                    {
                        string deviceId = diskDrive[Strings.StringTable.Get(394593515 << 1 ^ 789428556)].ToString();
                        // The device id is rewritten with a table replacement before it is placed
                        // inside the next query string; partition ids get the same treatment
                        // below.
                        deviceId = deviceId.Replace(Strings.StringTable.Get(unchecked(-(-488126055)) ^ 488142369), Strings.StringTable.Get(-1313072966 ^ -1313056516));
                        using (var partitionSearcher = new ManagementObjectSearcher(Strings.StringTable.Get(unchecked(-1907073921 + -2048508688) ^ 339552705) + deviceId + Strings.StringTable.Get(1761608187 + -1480506042 ^ 281474631)))
                        {
                            foreach (ManagementBaseObject partition in partitionSearcher.Get())
                            {
                                string partitionId = ((ManagementObject)partition)[Strings.StringTable.Get(428958990 ^ 429315476)].ToString();
                                partitionId = partitionId.Replace(Strings.StringTable.Get(unchecked(-126813308 - -1854852023) ^ 1728022397), Strings.StringTable.Get(118676632 ^ 118660318));
                                using (var logicalSearcher = new ManagementObjectSearcher(Strings.StringTable.Get(~416100451 ^ -415924498) + partitionId + Strings.StringTable.Get(unchecked(938169577 - 1329908945) ^ -392087094)))
                                {
                                    foreach (ManagementBaseObject logicalDisk in logicalSearcher.Get())
                                    {
                                        // Drive letters are compared after upper-casing, so "c:"
                                        // and "C:" match.
                                        if (((ManagementObject)logicalDisk)[Strings.StringTable.Get(unchecked(-64326699 - -1380052949) ^ 1315689264)].ToString().ToUpper() == systemDrive.ToUpper())
                                        {
                                            return diskDrive;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            return null;
        }
        /// <summary>
        /// Validates the activation code in a fixed order: uCode must be 7 characters and aCode 64,
        /// aCode is rewritten and decrypted with the configured key, the result must be 37
        /// characters and pass two regex checks, its first 7 characters must equal uCode, and
        /// characters from 12 onward must equal the machine code. Each failed step shows a message
        /// and calls Utils.ExitApp. Example: from a 37-character result, characters 0–6 are the
        /// user code, 7–11 are checked only by the regex, and 12–36 (25 characters) are compared
        /// with GetMachineCode.
        /// </summary>
        public static void ReactivationCheck(string uCode, string aCode)
        {
            // Starting empty means a failed decryption still reaches the length test with a value
            // that cannot be 37 characters.
            string decoded = "";
            try
            {
                if (uCode.Length != 7)
                {
                    MessageBoxFa.Show(Strings.StringTable.Get(-1386716213 << 6 ^ 1444888826), 
                        Strings.StringTable.Get(unchecked(992755728 - 2124515157) ^ -1131758001), 
                        MessageBoxFaButtons.OK, 
                        MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }
                if (aCode.Length != 64)
                {
                    MessageBoxFa.Show(Strings.StringTable.Get(unchecked(-(-312381408)) ^ 312032604), 
                        Strings.StringTable.Get(1558912090 ^ 1558911662), 
                        MessageBoxFaButtons.OK, 
                        MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }
                // The replacement runs after the 64-character test, so the length is checked on
                // the stored form, not on what is decrypted.
                aCode = aCode.Replace(Strings.StringTable.Get(unchecked(1761608187 + -1480506042) ^ 281109591), Strings.StringTable.Get(-999641371 >> 2 ^ -249830801));
                try
                {
                    decoded = LicenseHelpers.CryptoHelper.Decrypt(aCode, Config.AppSetup.ReturnValue);
                }
                catch
                {
                    MessageBoxFa.Show(Strings.StringTable.Get(-(-312381408) ^ 312032478), 
                        Strings.StringTable.Get(60869803 + -2034337399 ^ -1973468992), 
                        MessageBoxFaButtons.OK, 
                        MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }
                if (decoded.Length != 37)
                {
                    MessageBoxFa.Show(Strings.StringTable.Get(-1695134223 ^ -1695416783), 
                        Strings.StringTable.Get(unchecked(-(1162679661)) ^ -1162679193), 
                        MessageBoxFaButtons.OK, 
                        MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }
                // The first pattern is applied to the whole result and the second only to its
                // first 12 characters.
                if (!Regex.IsMatch(decoded, Strings.StringTable.Get(-1440235460 ^ -1440314912)) || !Regex.IsMatch(decoded.Substring(0, 12), Strings.StringTable.Get(428958990 ^ 428879092)))
                {
                    MessageBoxFa.Show(Strings.StringTable.Get(unchecked(426916896 + -980752207) ^ -554004333), 
                        Strings.StringTable.Get(259291438 ^ 259293146), 
                        MessageBoxFaButtons.OK, 
                        MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }
                // The substrings here rely on the earlier length check; an exception from them is
                // swallowed by the outer catch, which ends the check silently.
                if (uCode != decoded.Substring(0, 7))
                {
                    MessageBoxFa.Show(Strings.StringTable.Get(1624127018 << 4 ^ 216323684), 
                        Strings.StringTable.Get(-1369901769 ^ -1369902141), 
                        MessageBoxFaButtons.OK, 
                        MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }
                if (decoded.Substring(12) != LicenseHelpers.CryptoHelper.GetMachineCode())
                {
                    MessageBoxFa.Show(Strings.StringTable.Get(-1369901769 ^ -1369489295), 
                        Strings.StringTable.Get(1352376039 >> 5 ^ 42260995), 
                        MessageBoxFaButtons.OK, 
                        MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }
            }
            catch { }
        }
    }
}
