using System;
using System.Collections.Generic;
using System.Management;

namespace ValleMex.Utils
{
    /// <summary>
    /// This machine's facts as WMI tells them.
    /// </summary>
    public class SystemInfo
    {
        private static readonly string[] OS_PROPERTIES =
            { "Caption", "Version", "ServicePackMajorVersion", "OSArchitecture", "OSLanguage" };

        /// <summary>
        /// The operating system's properties as one string: "Name" : "value", ...
        /// </summary>
        public static string OS
        {
            get
            {
                var fields = new List<string>();
                foreach (ManagementObject os in new ManagementObjectSearcher(
                    "select " + string.Join(", ", OS_PROPERTIES) + " from Win32_OperatingSystem").Get())
                {
                    foreach (string property in OS_PROPERTIES)
                        fields.Add("\"" + property + "\" : \"" + Convert.ToString(os[property]) + "\"");
                }
                return "{ " + string.Join(", ", fields) + " }";
            }
        }

        /// <summary>
        /// A machine with a battery is taken for a laptop.
        /// </summary>
        public static bool IsLaptop()
        {
            return new ManagementObjectSearcher("select * from Win32_Battery").Get().Count > 0;
        }

        public static string VendorName
        {
            get
            {
                foreach (ManagementObject system in new ManagementObjectSearcher(
                    "select Manufacturer from Win32_ComputerSystem").Get())
                {
                    return Convert.ToString(system["Manufacturer"]);
                }
                return "";
            }
        }
    }
}
