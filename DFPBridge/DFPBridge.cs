/*
 * Runs a full driver scan, blocks until it ends and prints the per-state counts. It then merges
 * two XML files from the temp folder into one list of devices and writes that list as JSON beside
 * the executable and as text in the temp folder. The static fields are shared by every step, so
 * order matters: startScan creates mScanner, mList and mDict; readScanData must run first to fill
 * the list and the id-to-index map; readResultsData then only updates entries whose id that map
 * already holds. fixDriver and fixEDDriver rerun that scan, look up one driver by category and
 * exact name, and write its NewDriverFileUrl or "unplugged" to a per-category .dat file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Reflection;
using ValleMex.Scanner;
using ValleMex.Utils;
using System.IO;

namespace DFPBridge
{
    public class DFPBridge
    {
        /// <summary>
        /// Replaced on each scan. GetDriversPerState, GetScannerState and IsScanningUsbDevice all
        /// read it, so a scanner must have been created before they are called.
        /// </summary>
        static DriversScanner mScanner = null;

        const string DRIVER_SCAN_FILE = "DriverScan.xml";
        const string DRIVER_RESULTS_FILE = "DriverResults.xml";
        const string DRIVER_JSON_FILE = "DriverResults.json";
        const string DRIVER_TEXT_FILE = "DriverResults.txt";

        /// <summary>
        /// Devices in scan-file order. startScan replaces it with the filtered copy before anything
        /// is written.
        /// </summary>
        static List<BridgeClass> mList = null;
        /// <summary>
        /// Maps a device id to its index in mList so that results can be attached to the matching
        /// device. For a repeated id, the first entry is the one kept.
        /// </summary>
        static Dictionary<string, int> mDict = null;

        // Try to start a scan
        public void startScan()
        {
            // SystemInfo.OS is searched as plain text for quoted keys. Each value is the text
            // between the end of its key and the start of the key that follows it.
            string version = SystemInfo.OS;
            // 13 is the length of "Version" : " counting both quotes, so start lands on the
            // value's first character. For ..."Version" : "10.0.19041",
            // "ServicePackMajorVersion"... osVer becomes 10.0.19041. If either key is missing,
            // IndexOf gives -1 and Substring throws, and startScan does not catch this.
            int start = version.IndexOf("\"Version\" : \"") + 13;
            int end = version.IndexOf("\", \"ServicePackMajorVersion\"");
            string osVer = version.Substring(start, end - start);
            // 20 is the length of "OSArchitecture" : " with its quotes. The value is cut out the
            // same way, ending at the OSLanguage key.
            start = version.IndexOf("\"OSArchitecture\" : \"")+20;
            end = version.IndexOf("\", \"OSLanguage\"");
            string osArch = version.Substring(start, end - start);

            mScanner = new DriversScanner(Logger.UUID, null, SystemInfo.IsLaptop(), SystemInfo.VendorName, "0.0", "en", null, osVer, osArch);
            mScanner.StartScan();
            ScannerStatus state = default(ScannerStatus);
            bool complete = false;
            // Polls every 5 ms and blocks until the scanner reports Completed or Stopped. Any
            // other status, Idle included, keeps the loop running.
            while (!complete) {
                System.Threading.Thread.Sleep(5);
                state = mScanner.getStatus();
                if (state == ScannerStatus.Completed) {
                    Console.WriteLine("Scanning completed");
                    complete = true;
                } else if (state == ScannerStatus.Stopped) {
                    Console.WriteLine("Scanning was stopped");
                    complete = true;
                }
            }
            // These counts come from the scanner's in-memory results, before the XML files are
            // read.
            ScanSummaryData data = GetDriversPerState();
            Console.WriteLine(data.Missing+" missing drivers");
            Console.WriteLine(data.OutOfDate + " out-of-date drivers");
            Console.WriteLine(data.UpToDate + " up-to-date drivers");
            // Fresh list and map for this run. readScanData and readResultsData write into these
            // statics and need them to be non-null.
            mList = new List<BridgeClass>();
            mDict = new Dictionary<string, int>(); 
            // GetTempPath ends with a directory separator, so plain concatenation gives a full
            // file path.
            string fname = Path.GetTempPath() + DRIVER_SCAN_FILE;
            Console.WriteLine(fname);
            // Must come before readResultsData, because results are only attached to ids that this
            // step put in mDict.
            readScanData(fname);
            fname = Path.GetTempPath() + DRIVER_RESULTS_FILE;
            readResultsData(fname);
            // Keeps only the devices that received a category from the results file.
            mList = filterList(mList);
            fname = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // The executable's own folder, so this file goes beside the program rather than into
            // the temp folder.
            fname = Path.Combine(Path.GetDirectoryName(fname), DRIVER_JSON_FILE);
            writeJSONData(fname);
            // Unlike the JSON file, the text file goes to the temp folder.
            fname = Path.GetTempPath() + DRIVER_TEXT_FILE;
            writeTextData(fname);
        

        }

        // Count the detected drivers per scan state
        public static ScanSummaryData GetDriversPerState()
        {
            var missingDrivers = 0;
            var outOfDateDrivers = 0;
            var upToDateDrivers = 0;

            // DetectedDrivers holds a driver list per category, and every list is walked. Drivers
            // marked Ignore are skipped, and drivers in any other scan state are not counted.
            // Example: one Missing, one ignored Missing and two UpToDate give Missing "1",
            // OutOfDate "0", UpToDate "2".
            if (mScanner.DetectedDrivers != null && mScanner.DetectedDrivers.Count > 0) {
                foreach (var item in mScanner.DetectedDrivers) {
                    foreach (var _driver in item.Value) {
                        if (_driver.Ignore)
                            continue;

                        switch (_driver.ScanState) {
                            case DriverScanState.Missing:
                                missingDrivers++;
                                break;
                            case DriverScanState.OutOfDate:
                                outOfDateDrivers++;
                                break;
                            case DriverScanState.UpToDate:
                                upToDateDrivers++;
                                break;
                        }
                    }
                }
            }

            // Counts are returned as strings, and a null or empty DetectedDrivers gives "0" for
            // all three. Reading ScannerState here also updates the cached status.
            return new ScanSummaryData
            {
                Missing = missingDrivers.ToString(),
                OutOfDate = outOfDateDrivers.ToString(),
                UpToDate = upToDateDrivers.ToString(),
                ScannerState = GetScannerState(),
            };
        }//GetDriversPerState

        /// <summary>
        /// The last status handed out by GetScannerState. It is static, so it carries over between
        /// calls and between scanners.
        /// </summary>
        private static ScannerStatus _previousScannerStatus = default(ScannerStatus);


        /// <summary>
        /// While a single-device scan is in Scanning or Resuming, this returns the cached status
        /// unchanged. A cached Fixing followed by a live Idle keeps reporting Fixing without
        /// touching the cache, so Fixing persists until the scanner reports something other than
        /// Idle. In every other case the live status is cached and returned.
        /// </summary>
        private static ScannerStatus GetScannerState()
        {
            if (IsScanningUsbDevice)
                return _previousScannerStatus;

            if (_previousScannerStatus == ScannerStatus.Fixing && mScanner.ScannerStatus == ScannerStatus.Idle) {
                return ScannerStatus.Fixing;
            }

            return _previousScannerStatus = mScanner.ScannerStatus;
        }

        public static bool IsScanningUsbDevice
        {
            // True only for a single-device scan that is in the Scanning or Resuming state.
            get { return (mScanner.IsSingleDeviceScan) && (mScanner.ScannerStatus == ScannerStatus.Scanning || mScanner.ScannerStatus == ScannerStatus.Resuming); }
        }

        // Read the XML scan file
        public static void readScanData(string path)
        {
            // Any exception ends reading at that point, while devices already added stay in mList.
            // Examples are a missing file, a device without a key attribute, or a child other than
            // v:description without a value attribute.
            try {
                Console.WriteLine("Reading "+path);
                XmlDocument doc = new XmlDocument();
                doc.Load(path);

                // The tag match is exact and case-sensitive, including the D: prefix.
                // readResultsData looks for d:device instead.
                XmlNodeList nodeList = doc.GetElementsByTagName("D:device");
                Console.WriteLine(nodeList.Count+" device elements found");

                for (int i = 0; i < nodeList.Count; i++) {
                    BridgeClass bi = new BridgeClass();

                    XmlNode anode = nodeList[i];
                    string key = anode.Attributes["key"].Value;
                    Console.WriteLine("key =" + key);
                    bi.deviceId = key;

                    XmlNodeList list = anode.ChildNodes;
                    foreach (XmlNode node in list) {
                        string name = node.Name;
                        string found = "";
                        // v:description carries its value as element text. Every other child must
                        // have a value attribute, even those whose names are not copied below.
                        if (name == "v:description") found = node.InnerText;
                        else found = node.Attributes["value"].Value;
                        Console.WriteLine(name + " = " + found);
                        if (name== "v:description") bi.deviceName = found;
                        else if (name == "v:classguid") bi.guid =found;
                        else if (name == "v:driver") bi.driverKey = found;
                        else if (name == "v:root") bi.root = found;
                        else if (name == "v:classname") bi.driverClass = found;
                        else if (name == "v:date") bi.date = found;
                        else if (name == "v:version") bi.version = found;
                        else if (name == "v:provider") bi.provider = found;

                    }
                    // A repeated key keeps the first device and drops later ones. The stored index
                    // is the new item's position, Count - 1.
                    if (!mDict.ContainsKey(bi.deviceId)) {
                        mList.Add(bi);
                        mDict.Add(bi.deviceId, mList.Count-1);
                    }

                }
            }catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            Console.WriteLine("Finished reading " + path);
        }//readScanData

        // Read the results XML file
        public static void readResultsData(string path)
        {
            try {
                Console.WriteLine("Reading " + path);
                XmlDocument doc = new XmlDocument();
                doc.Load(path);

                // Only the first d:device element is used, and its children are taken as the
                // device entries. If there is no such element, nodeList[0] is null and the catch
                // ends the read.
                XmlNodeList nodeList = doc.GetElementsByTagName("d:device");
                XmlNode root = nodeList[0];
                XmlNodeList deviceNodes = root.ChildNodes;
                Console.WriteLine(deviceNodes.Count + " device elements found");
                for (int n = 0; n < deviceNodes.Count; n++) {
                    XmlNode node = deviceNodes[n];
                    // All five attributes are required on each entry. A missing one throws and
                    // skips every remaining entry.
                    string id = node.Attributes["winid"].Value;
                    string status = node.Attributes["stat"].Value;
                    string desc = node.Attributes["desc"].Value;
                    string drdate = node.Attributes["drdate"].Value;
                    string cat = node.Attributes["class"].Value;
                    // category holds the DriverCategory number as a string. It is computed before
                    // the empty-class check below.
                    string category = catPrefixToEnum(cat);
                    Console.WriteLine(id + ", " + desc + ", status=" + status+", cat="+category);
                    // Entries with no class are skipped, so their device gets no category here and
                    // filterList later drops it.
                    if (cat == null || cat == "") continue;
                    string driverdate = "";
                    string driverVer = "";
                    string driverAID = "";
                    XmlNodeList driverNodes = node.ChildNodes;
                    // Only the first child is read for the new driver's date, version and aid. An
                    // entry without children leaves all three empty.
                    if (driverNodes.Count > 0) {
                        Console.WriteLine(">>Found children");
                        XmlNode driverNode = driverNodes[0];
                        driverdate = driverNode.Attributes["date"].Value;
                        driverVer = driverNode.Attributes["ver"].Value;
                        driverAID = driverNode.Attributes["aid"].Value;
                    }
                    // Ids that did not appear in the scan file are ignored.
                    if (mDict.ContainsKey(id)) {
                        int index = mDict[id];
                        mList[index].status = status;
                        mList[index].newDriverAID = driverAID;
                        mList[index].newDriverDate = driverdate;
                        mList[index].newDriverVersion = driverVer;
                        mList[index].category = category;
                    }
                }

            } catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }
            Console.WriteLine("Finished reading " + path);
        }//readResultsData

        public List<BridgeClass> filterList(List<BridgeClass> mList)
        {
            // catPrefixToEnum never returns an empty string, so a non-empty category means the
            // device matched a results entry that had a class. The parameter shadows the static
            // field, and the input list is not changed.
            List<BridgeClass> newList = new List<BridgeClass>();
            foreach (var item in mList) {
                    if ((item.category != null && item.category !="")) {
                        newList.Add(item);
                    }
            }
            return newList;
        }

        public static void writeJSONData(string path)
        {
            try {
                // Serializes the static mList, not a parameter, as indented JSON. Write errors are
                // printed and swallowed.
                File.WriteAllText(path, Newtonsoft.Json.JsonConvert.SerializeObject(mList, Newtonsoft.Json.Formatting.Indented));
                Console.WriteLine("Written JSON data to " + path);
            } catch (Exception ex) { Console.WriteLine(ex.Message); }
        }//writeJSONData

        public static void writeTextData(string path)
        {
            StringBuilder sb = new StringBuilder("");
            // The text is built outside the try, so an exception from toLines escapes this method.
            // Only the file write is guarded.
            foreach (var item in mList) { 
                sb.Append(item.toLines());
            }
            try {
                File.WriteAllText(path, sb.ToString());
                Console.WriteLine("Written string data to " + path);
            } catch (Exception ex) { Console.WriteLine(ex.Message); }
        }//writeTextData

        /// <summary>
        /// The driver found by the most recent fixDriver or fixEDDriver call.
        /// </summary>
        private ValleMex.Scanner.Driver _driverUnderUpdate;

        public string fixDriver(string name, string category)
        {
            string result = "";
            try {
                string tempPath = Path.GetTempPath();
                // Deleted first, so that if a later step fails no file from an earlier call is
                // left for this category. File.Delete does not throw when the file is absent.
                string fpath = tempPath + category + ".dat";
                File.Delete(fpath);
         
                // Driver scanning setup
                string version = SystemInfo.OS;
                // Same OS string parsing as startScan, but here a missing key is caught and
                // returned as an "Error: ..." message.
                int start = version.IndexOf("\"Version\" : \"") + 13;
                int end = version.IndexOf("\", \"ServicePackMajorVersion\"");
                string osVer = version.Substring(start, end - start);
                start = version.IndexOf("\"OSArchitecture\" : \"") + 20;
                end = version.IndexOf("\", \"OSLanguage\"");
                string osArch = version.Substring(start, end - start);

                mScanner = new DriversScanner(Logger.UUID, null, SystemInfo.IsLaptop(), SystemInfo.VendorName, "0.0", "en", null, osVer, osArch);
                // startScan runs the whole scan-and-write sequence and builds its own scanner, so
                // the lookups below use the scanner from that scan.
                startScan();
                if (mScanner == null) return " Error Scanner is null";
                if (mScanner.DetectedDrivers == null) return "Detected drivers list is zero";

                // category must parse as a 16-bit integer and be a key of DetectedDrivers.
                // Otherwise the exception becomes an "Error: ..." result.
                List<Driver> drivers = mScanner.DetectedDrivers[(ValleMex.Scanner.DriverCategory)Convert.ToInt16(category)];
                Console.WriteLine("step 3");
                // The match on Name is exact. With no match, Find returns null, the Unplugged
                // check throws, and the catch reports the error.
                _driverUnderUpdate = drivers.Find(_driver => _driver.Name == name);


                // For an unplugged device, the .dat file gets the word unplugged and the caller
                // gets a plug-in prompt instead of a URL.
                if (_driverUnderUpdate.Unplugged) {
                    string msg = "DriverCare has detected that your " + _driverUnderUpdate.Name + " is not connected to your computer. "+
                        "Please plug in your " + _driverUnderUpdate.Name + " now. "+
                        "Once you have plugged in your device, click “OK” to start the driver update."+
                        Environment.NewLine+"Please follow all instructions provided during the update process.";
                    result = msg;
                    File.WriteAllText(tempPath + category + ".dat", "unplugged");
                    return result;
                }
                else
                {
                    // Otherwise the result is a newline followed by NewDriverFileUrl, and the same
                    // URL is written to the .dat file.
                    result = result + "\n" + _driverUnderUpdate.NewDriverFileUrl;

                    File.WriteAllText(tempPath + category + ".dat", _driverUnderUpdate.NewDriverFileUrl);
                }
            } catch(Exception ex) {
                result = "Error: "+ex.Message;
                Console.WriteLine(ex.StackTrace);

            }
            return result;


        }

        /// <summary>
        /// Walks the DriverCategory members in value order and returns, as a numeric string, the
        /// first whose name contains the prefix followed by an underscore. The match can be
        /// anywhere in the name, not only at the start: for prefix X, the first member with X_ in
        /// its name wins. With no match it returns the number of Other_Devices, so the result is
        /// never empty.
        /// </summary>
        private static string catPrefixToEnum(string prefix)
        {
            string val = "";
            foreach (int val2 in Enum.GetValues(typeof(ValleMex.Scanner.DriverCategory))) {
                var name = Enum.GetName(typeof(ValleMex.Scanner.DriverCategory), val2);
                if (name.IndexOf(prefix + "_") > -1) {
                    val = val2.ToString();
                    break;
                }
            }
            if (val == "") val = Convert.ToString((int)ValleMex.Scanner.DriverCategory.Other_Devices);
            return val;
        }
        /// <summary>
        /// Same steps, .dat file handling and return values as fixDriver. Only the wording of the
        /// unplugged prompt differs.
        /// </summary>
        public string fixEDDriver(string name, string category)
        {
           string result = "";
            try {
                string tempPath = Path.GetTempPath();
                string fpath = tempPath + category + ".dat";
                File.Delete(fpath);
         
                // Driver scanning setup
                string version = SystemInfo.OS;
                int start = version.IndexOf("\"Version\" : \"") + 13;
                int end = version.IndexOf("\", \"ServicePackMajorVersion\"");
                string osVer = version.Substring(start, end - start);
                start = version.IndexOf("\"OSArchitecture\" : \"") + 20;
                end = version.IndexOf("\", \"OSLanguage\"");
                string osArch = version.Substring(start, end - start);

                mScanner = new DriversScanner(Logger.UUID, null, SystemInfo.IsLaptop(), SystemInfo.VendorName, "0.0", "en", null, osVer, osArch);
                startScan();
                if (mScanner == null) return " Error Scanner is null";
                if (mScanner.DetectedDrivers == null) return "Detected drivers list is zero";

                List<Driver> drivers = mScanner.DetectedDrivers[(ValleMex.Scanner.DriverCategory)Convert.ToInt16(category)];
                Console.WriteLine("step 3");
                _driverUnderUpdate = drivers.Find(_driver => _driver.Name == name);


                if (_driverUnderUpdate.Unplugged) {
                    string msg = "ZenneRia Driver App has detected that your " + _driverUnderUpdate.Name + " is not connected to your computer. "+
                        "Please plug in your " + _driverUnderUpdate.Name + " now. "+
                        "Once you have plugged in your device, click “OK” to start the driver update."+
                        Environment.NewLine+"Please follow all instructions provided during the update process.";
                    result = msg;
                    File.WriteAllText(tempPath + category + ".dat", "unplugged");
                    return result;
                }
                else
                {
                    result = result + "\n" + _driverUnderUpdate.NewDriverFileUrl;

                    File.WriteAllText(tempPath + category + ".dat", _driverUnderUpdate.NewDriverFileUrl);
                }
            } catch(Exception ex) {
                result = "Error: "+ex.Message;
                Console.WriteLine(ex.StackTrace);

            }
            return result;


        }
    }
}
