// Stand-in for System.Management (WMI): Mono's ManagementObjectSearcher.Get() is not implemented.
// It answers the network-adapter query the code makes (IPEnabled, MacAddress) from this machine's interfaces.
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, object> m_props;
        internal ManagementObject(Dictionary<string, object> props) { m_props = props; }
        public object this[string name] { get { return m_props[name]; } }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> m_items;
        internal ManagementObjectCollection(List<ManagementObject> items) { m_items = items; }
        public IEnumerator GetEnumerator() { return m_items.GetEnumerator(); }
    }

    public class ManagementObjectSearcher
    {
        private readonly string m_query;
        public ManagementObjectSearcher(string query) { m_query = query; }

        /// <summary>Win32_NetworkAdapterConfiguration rows: one per interface with a hardware address.</summary>
        public ManagementObjectCollection Get()
        {
            List<ManagementObject> items = new List<ManagementObject>();
            // Any query naming another class throws NotSupportedException, and a WHERE clause in
            // the query is ignored here, unlike WMI, which evaluates both.
            if (m_query.IndexOf("Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase) < 0)
                throw new NotSupportedException(m_query);
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                byte[] mac = nic.GetPhysicalAddress().GetAddressBytes();
                if (mac.Length == 0) continue;
                Dictionary<string, object> props = new Dictionary<string, object>();
                props["IPEnabled"] = nic.OperationalStatus == OperationalStatus.Up;
                props["MacAddress"] = BitConverter.ToString(mac).Replace('-', ':');
                items.Add(new ManagementObject(props));
            }
            return new ManagementObjectCollection(items);
        }
    }
}
