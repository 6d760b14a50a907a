using System.Text;

namespace DFPBridge
{
    /// <summary>
    /// One device of the report: what the scan file says of it, then what the results file adds.
    /// </summary>
    public class BridgeClass
    {
        public string deviceId;
        public string deviceName;
        public string guid;
        public string driverKey;
        public string root;
        public string driverClass;
        public string date;
        public string version;
        public string provider;
        public string status;
        public string newDriverAID;
        public string newDriverDate;
        public string newDriverVersion;
        public string category;

        /// <summary>
        /// The 14 report lines that GalteVel's Common.parseReport reads back, each ending in "\n".
        /// </summary>
        public string toLines()
        {
            string[] lines = { deviceName, deviceId, guid, driverKey, driverClass, root, date, version, provider,
                               status, newDriverDate, newDriverVersion, newDriverAID, category };
            StringBuilder sb = new StringBuilder();
            foreach (string line in lines)
                sb.Append(line).Append("\n");
            return sb.ToString();
        }
    }
}
