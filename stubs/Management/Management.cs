// Stand-in for the WMI classes of System.Management, which Mono does not implement (its searcher
// throws NotImplementedException). Only the printer query of Utils.ExistPrinter is answered, from
// this machine's installed printers (System.Drawing's list, each with its name as DeviceID); any
// other query throws NotImplementedException as Mono's own classes do. Setting the default
// printer is not possible here and does nothing.
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace System.Management
{
    public class ManagementBaseObject : IDisposable
    {
        internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName]
        {
            get { return Properties[propertyName]; }
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        public object InvokeMethod(string methodName, object[] args)
        {
            return null;
        }

        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, object options)
        {
            return null;
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString ?? "";
        }

        public ManagementObjectCollection Get()
        {
            if (query.Trim().Equals("SELECT * from Win32_Printer", StringComparison.OrdinalIgnoreCase))
            {
                List<ManagementObject> printers = new List<ManagementObject>();
                foreach (string name in PrinterSettings.InstalledPrinters)
                {
                    ManagementObject printer = new ManagementObject();
                    printer.Properties["DeviceID"] = name;
                    printer.Properties["Name"] = name;
                    printers.Add(printer);
                }
                return new ManagementObjectCollection(printers);
            }
            throw new NotImplementedException();
        }

        public void Dispose()
        {
        }
    }
}
