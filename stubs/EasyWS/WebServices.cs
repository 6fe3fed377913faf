// Stand-ins for the proxies of the vendor's web services (error logs, versions in use and the
// licence's machine registration), whose servers cannot be reached from here. Nothing is sent:
// each call answers that the service did not take it, so the licence registration is refused.
using System;

namespace EasyWS.ir.valdalor.product_log
{
    public class LogWebService
    {
        public bool AddLog(string systemCode, string mac, int productId, string appName, string text, DateTime date)
        {
            return false;
        }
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
        public bool AddVersion(string systemCode, string mac, int productId, string version)
        {
            return false;
        }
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
