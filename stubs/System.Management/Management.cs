// Stand-in for Windows' WMI (System.Management) on a machine without Windows: only what CheckForm.GetOSBit calls.
// A query "select ... from Win32_Processor" answers one processor whose AddressWidth is this machine's:
// 64 on a 64-bit operating system, else 32. Other classes have no instances here.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class ConnectionOptions
    {
    }

    public class ManagementScope
    {
        public ManagementScope(string path, ConnectionOptions options)
        {
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; }
    }

    public class ManagementObjectSearcher
    {
        private readonly ObjectQuery query;

        /// <summary>
        /// The scope is ignored here, unlike System.Management, where it picks the WMI namespace
        /// and machine the query runs against.
        /// </summary>
        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            string text = query.QueryString;
            int from = text.IndexOf(" from ", StringComparison.OrdinalIgnoreCase);
            string className = from < 0 ? "" : text.Substring(from + 6).Trim();
            var objects = new List<ManagementObject>();
            if (className.Equals("Win32_Processor", StringComparison.OrdinalIgnoreCase))
            {
                objects.Add(new ManagementObject(new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
                {
                    { "AddressWidth", (ushort)(Environment.Is64BitOperatingSystem ? 64 : 32) }
                }));
            }
            return new ManagementObjectCollection(objects);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        private readonly IDictionary<string, object> properties;

        internal ManagementObject(IDictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            // An unknown property name throws KeyNotFoundException here, whereas the real indexer
            // throws ManagementException.
            get { return properties[propertyName]; }
        }
    }
}
