// Stand-ins for the proxies of the vendor's web services (error logs, versions in use and the
// licence's machine registration), whose servers cannot be reached from here. The log and
// version services keep what they are sent in Received (where a test or a try reads it back)
// and answer that they took it; the licence registration is always refused.
using System;
using System.Collections.Generic;

namespace EasyWS.ir.valdalor.product_log
{
    public class LogWebService
    {
        /// <summary>
        /// One entry per log taken, in the order sent.
        /// </summary>
        public static readonly List<LogEntry> Received = new List<LogEntry>();

        public bool AddLog(string systemCode, string mac, int productId, string appName, string text, DateTime date)
        {
            lock (Received)
                Received.Add(new LogEntry { SystemCode = systemCode, Mac = mac, ProductId = productId, AppName = appName, Text = text, Date = date });
            return true;
        }
    }

    public class LogEntry
    {
        public string SystemCode;
        public string Mac;
        public int ProductId;
        public string AppName;
        public string Text;
        public DateTime Date;
    }
}

namespace EasyWS.ir.valdalors_log
{
    public class LogWebService : EasyWS.ir.valdalor.product_log.LogWebService
    {
    }
}

namespace EasyWS.ir.valdalor.product_version
{
    public class VersionWebService
    {
        /// <summary>
        /// One entry per version report taken, in the order sent.
        /// </summary>
        public static readonly List<VersionEntry> Received = new List<VersionEntry>();

        public bool AddVersion(string systemCode, string mac, int productId, string version)
        {
            lock (Received)
                Received.Add(new VersionEntry { SystemCode = systemCode, Mac = mac, ProductId = productId, Version = version });
            return true;
        }
    }

    public class VersionEntry
    {
        public string SystemCode;
        public string Mac;
        public int ProductId;
        public string Version;
    }
}

namespace EasyWS.ir.valdalors_version
{
    public class VersionWebService : EasyWS.ir.valdalor.product_version.VersionWebService
    {
    }
}

namespace EasyWS.ir.valdalor.product_system
{
    public class SystemWebService
    {
        public bool AddSystem(string key, string uCode, string productTag, string macList)
        {
            return false;
        }
    }
}

namespace EasyWS.ir.valdalors_system
{
    public class SystemWebService : EasyWS.ir.valdalor.product_system.SystemWebService
    {
    }
}
