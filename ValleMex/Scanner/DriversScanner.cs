/*
 * Scans the machine's drivers on a background thread in three file-based steps: writeScanFile
 * lists every signed driver from WMI into an XML file, postScanFile gzips that file and posts it
 * to the database URL from the app settings, saving the raw reply, and readResults joins the reply
 * with the scan file to build DetectedDrivers. The steps pass data only through fixed file names
 * in the temp folder, which every scan overwrites. Callers start with StartScan and poll
 * ScannerStatus or getStatus until it leaves Scanning.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.Net;
using System.Threading;
using System.Xml;
using ValleMex.Utils;

namespace ValleMex.Scanner
{
    /// <summary>
    /// Reads the installed devices through WMI, writes them to DriverScan.xml in the temp folder,
    /// posts that file gzipped to the driver database and keeps its answer as DriverResults.xml,
    /// from which DetectedDrivers is filled per category.
    /// </summary>
    public class DriversScanner
    {
        const string SCAN_NS = "urn:dfp:scan";
        const string VALUE_NS = "urn:dfp:value";
        const int UNPLUGGED_ERROR_CODE = 45;

        private string _uuid;
        private bool _isLaptop;
        private string _vendorName;
        private string _appVersion;
        private string _language;
        private string _osVersion;
        private string _osArchitecture;
        /// <summary>
        /// Read from the application configuration when the scanner is built; it is null when the
        /// setting is absent, and postScanFile turns that into an exception.
        /// </summary>
        private string _databaseUrl = ConfigurationManager.AppSettings["DriverDatabaseUrl"];

        public ScannerStatus ScannerStatus { get; private set; }

        public Dictionary<DriverCategory, List<Driver>> DetectedDrivers { get; private set; }

        public bool IsSingleDeviceScan { get; private set; }

        public DriversScanner(string uuid, string clickId, bool isLaptop, string vendorName, string appVersion,
            string language, string subSource, string osVersion, string osArchitecture)
        {
            _uuid = uuid;
            _isLaptop = isLaptop;
            _vendorName = vendorName;
            _appVersion = appVersion;
            _language = language;
            _osVersion = osVersion;
            _osArchitecture = osArchitecture;
            ScannerStatus = ScannerStatus.Idle;
        }

        public ScannerStatus getStatus()
        {
            return ScannerStatus;
        }

        /// <summary>
        /// Scans on a thread of its own; the status ends in Completed, or in Stopped when the
        /// scan or the driver database fails.
        /// </summary>
        public void StartScan()
        {
            // Set before the thread starts, so a caller polling right after StartScan sees
            // Scanning rather than Idle.
            ScannerStatus = ScannerStatus.Scanning;
            new Thread(() =>
            {
                try
                {
                    string tempPath = Path.GetTempPath();
                    writeScanFile(tempPath + "DriverScan.xml");
                    postScanFile(tempPath + "DriverScan.xml", tempPath + "DriverResults.xml");
                    // DetectedDrivers is assigned before the status becomes Completed, so it is to
                    // be read only once Completed is seen. After Stopped it keeps its earlier
                    // value, which is null if no scan has completed.
                    DetectedDrivers = readResults(tempPath + "DriverResults.xml");
                    ScannerStatus = ScannerStatus.Completed;
                }
                catch (Exception ex)
                {
                    // Every failure in the three steps ends here, including a missing setting, a
                    // WMI error or an HTTP error from the upload; the exception goes no further.
                    Logger.Report_Error(ex, "DriversScanner\nStartScan");
                    ScannerStatus = ScannerStatus.Stopped;
                }
            }).Start();
        }

        private void writeScanFile(string path)
        {
            // Error code 45 marks devices the system knows but that are not connected. Their IDs
            // are gathered first, ignoring case, so each signed driver can be flagged below.
            var unplugged = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (ManagementObject entity in new ManagementObjectSearcher(
                "select DeviceID from Win32_PnPEntity where ConfigManagerErrorCode = " + UNPLUGGED_ERROR_CODE).Get())
            {
                unplugged.Add(Convert.ToString(entity["DeviceID"]));
            }

            XmlDocument doc = new XmlDocument();
            // The D prefix is part of the contract: readResults finds devices by the qualified
            // name D:device.
            XmlElement root = doc.CreateElement("D", "devices", SCAN_NS);
            root.SetAttribute("uuid", _uuid);
            root.SetAttribute("laptop", _isLaptop.ToString());
            root.SetAttribute("vendor", _vendorName);
            root.SetAttribute("version", _appVersion);
            root.SetAttribute("language", _language);
            root.SetAttribute("os", _osVersion);
            root.SetAttribute("arch", _osArchitecture);
            doc.AppendChild(root);

            foreach (ManagementObject driver in new ManagementObjectSearcher("select * from Win32_PnPSignedDriver").Get())
            {
                string deviceId = Convert.ToString(driver["DeviceID"]);
                // Convert.ToString turns a missing (null) property into an empty string, so the
                // length check and the Split below never see null.
                string date = Convert.ToString(driver["DriverDate"]);

                XmlElement device = doc.CreateElement("D", "device", SCAN_NS);
                device.SetAttribute("key", deviceId);
                // bool.ToString writes True or False, which is the text readResults compares
                // against.
                device.SetAttribute("unplugged", unplugged.Contains(deviceId).ToString());
                XmlElement description = doc.CreateElement("v", "description", VALUE_NS);
                description.InnerText = Convert.ToString(driver["DeviceName"]);
                device.AppendChild(description);
                addValue(device, "classguid", driver["ClassGuid"]);
                addValue(device, "driver", driver["InfName"]);
                // The part of the device ID before the first backslash, e.g. USB for
                // USB\ROOT_HUB\1.
                addValue(device, "root", deviceId.Split('\\')[0]);
                addValue(device, "classname", driver["DeviceClass"]);
                // WMI dates begin with yyyyMMdd.
                addValue(device, "date", date.Length >= 8 ? date.Substring(0, 8) : "");
                addValue(device, "version", driver["DriverVersion"]);
                addValue(device, "provider", driver["DriverProviderName"]);
                root.AppendChild(device);
            }
            doc.Save(path);
        }

        private static void addValue(XmlElement device, string name, object value)
        {
            XmlElement element = device.OwnerDocument.CreateElement("v", name, VALUE_NS);
            // Every value becomes a value attribute; a null value gives an empty one.
            element.SetAttribute("value", Convert.ToString(value));
            device.AppendChild(element);
        }

        private void postScanFile(string scanPath, string resultsPath)
        {
            if (string.IsNullOrEmpty(_databaseUrl))
                throw new ConfigurationErrorsException("No DriverDatabaseUrl setting names the driver database.");

            string gzipPath = scanPath + ".gzip";
            using (FileStream source = File.OpenRead(scanPath))
            using (FileStream target = File.Create(gzipPath))
            using (GZipStream zip = new GZipStream(target, CompressionMode.Compress))
            {
                // The using block must end before the upload reads gzipPath, because GZipStream
                // writes its final block and footer only when it is disposed.
                source.CopyTo(zip);
            }

            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-gzip";
                // UploadData sends a POST and returns the reply body, which is saved unchanged; a
                // non-success status throws WebException, which StartScan reports.
                File.WriteAllBytes(resultsPath, client.UploadData(_databaseUrl, File.ReadAllBytes(gzipPath)));
            }
        }

        /// <summary>
        /// Devices the database gives no class are left out; the others go under the category
        /// whose name begins with their class prefix, or under Other_Devices.
        /// </summary>
        private Dictionary<DriverCategory, List<Driver>> readResults(string path)
        {
            var detected = new Dictionary<DriverCategory, List<Driver>>();
            var unplugged = new HashSet<string>();
            XmlDocument scan = new XmlDocument();
            // Re-reads the scan file by its fixed temp name rather than taking a parameter, so
            // this name must match the one StartScan writes.
            scan.Load(Path.GetTempPath() + "DriverScan.xml");
            foreach (XmlElement device in scan.GetElementsByTagName("D:device"))
            {
                // Only the text True counts, matching bool.ToString in writeScanFile.
                if (device.GetAttribute("unplugged") == true.ToString())
                    unplugged.Add(device.GetAttribute("key"));
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            // The reply's devices are the children of its first d:device element, with a lowercase
            // prefix. If there is no such element the list item is null and the loop throws, which
            // stops the scan.
            foreach (XmlNode node in doc.GetElementsByTagName("d:device")[0].ChildNodes)
            {
                string prefix = node.Attributes["class"].Value;
                if (prefix == "") continue;

                DriverCategory category = DriverCategory.Other_Devices;
                // Enum order decides ties: the first member whose name starts with the prefix plus
                // an underscore wins, so prefix Net matches Net_X but not Network_X.
                foreach (DriverCategory candidate in Enum.GetValues(typeof(DriverCategory)))
                {
                    if (candidate.ToString().StartsWith(prefix + "_"))
                    {
                        category = candidate;
                        break;
                    }
                }

                Driver driver = new Driver();
                driver.Name = node.Attributes["desc"].Value;
                // stat is cast without a range check, so a number that names no DriverScanState
                // member is kept as it is.
                driver.ScanState = (DriverScanState)Convert.ToInt32(node.Attributes["stat"].Value);
                // winid from the reply is matched against the key each device had in the scan
                // file.
                driver.Unplugged = unplugged.Contains(node.Attributes["winid"].Value);
                if (node.ChildNodes.Count > 0)
                {
                    // Only the first child is used. The path resolves against the database URL as
                    // a relative URI: a base ending in /api/scan gives /api/download/<aid>, while
                    // /api/scan/ gives /api/scan/download/<aid>. The uuid is appended without
                    // escaping.
                    driver.NewDriverFileUrl = new Uri(new Uri(_databaseUrl), "download/" + node.ChildNodes[0].Attributes["aid"].Value).AbsoluteUri
                        + "?uuid=" + _uuid;
                }

                // A category gets a list only when a driver lands in it, so a missing key means no
                // drivers, and callers must check for the key before indexing.
                if (!detected.ContainsKey(category))
                    detected.Add(category, new List<Driver>());
                detected[category].Add(driver);
            }
            return detected;
        }
    }
}
