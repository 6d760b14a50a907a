/*
 * Collects machine facts through WMI, the registry and network interfaces, and keeps scan counts,
 * the last scan date, settings and a whitelist as string values under one HKCU registry key. It
 * also stores a pipe-delimited registration record under HKLM. A scan runs an external bridge
 * executable from the temp folder, and parseReport then turns its 14-line-per-driver text report
 * into a list grouped by category, using lookup arrays filled by initCats and writing the
 * up-to-date and outdated totals back to the registry. Other helpers register and delete Task
 * Scheduler tasks that relaunch this assembly with command-line arguments, restore working files
 * from a bundled zip, and start or stop an analytics client. Writers of the HKCU key expect it to
 * exist already, so a reader that creates it must run first.
 */
using System;
using System.IO;
using System.Linq;
using Caphyon;
using Newtonsoft.Json;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using System.Collections.Generic;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Reflection;
using System.Diagnostics;
using System.IO.Compression;
using System.Globalization;

namespace GalteVel
{
    /// <summary>
    /// All members are static, so the whitelist, the category tables and the process reference
    /// below are shared by every caller in the process.
    /// </summary>
    public static class Common
    {
        // Analytics
        public static string APP_VERSION = "1.2.0.0";
        /// <summary>
        /// Analytics client created by initAnalytics; it stays null until then, which is what
        /// stopAnalytics checks before calling Stop.
        /// </summary>
        static AdvancedAnalytics mAnalytics = null;
        /// <summary>
        /// Application id passed to Start together with mAnalyticsAppVersion in initAnalytics.
        /// </summary>
        static string mAnalyticsAppId = "YOUR_ANALYTICS_APP_ID";
        static string mAnalyticsAppVersion = "2.0";

        public static string HEADER_AUTH_VALUE = "YOUR_HEADER_AUTH_VALUE";
        public static string HASHKEYVALUE = "YOUR_HASH_KEY_VALUE";

        /// <summary>
        /// Driver categories as the report numbers them: the integer value of each member is the
        /// category id found on the last line of a report record, and it indexes every lookup array
        /// filled by initCats. Members are implicitly numbered 0 to 31 in declaration order, so
        /// inserting one shifts every later id; Unknown must stay last because MAX_DRIVER_CATS is
        /// derived from it.
        /// </summary>
        public enum DriverCategory
        {
            BC_Biometric = 0,
            BL_Bluetooth,
            CD_CDDVD,
            DA_Display,
            DD_DiskDrive,
            FD_FloppyDisk,
            FW_Firewire,
            HD_HardDiskControllers,
            HI_HID,
            IM_Imaging,
            IR_Infrared,
            KB_Keyboard,
            MD_Modem,
            MF_MultifunctionPCMCIA,
            MS_Mice,
            MT_MemoryTechnologyDriver,
            NT_Network,
            PC_Pcmcia,
            PT_Ports,
            SC_SCSI,
            SH_Sdhost,
            SO_SoundVideoGameControllers,
            SR_SmartCardReaders,
            SY_System,
            TD_TapeDrive,
            US_USB,
            WC_WindowsCEUSBDevices,
            WP_WindowsPortableDevice,
            MN_Monitor,
            CP_CPU,
            PR_Printer,
            Unknown
        };
        /// <summary>
        /// The same 32 categories in the same order, without the two-letter prefix; initCats
        /// indexes m_listMidCats with it, so its members must stay position-for-position aligned
        /// with DriverCategory or strings would land in the wrong slots.
        /// </summary>
        public enum DriverCategoryWithoutPrefix
        {
            Biometric = 0,
            Bluetooth,
            CDDVD,
            Display,
            DiskDrive,
            FloppyDisk,
            Firewire,
            HardDiskControllers,
            HID,
            Imaging,
            Infrared,
            Keyboard,
            Modem,
            MultifunctionPCMCIA,
            Mice,
            MemoryTechnologyDriver,
            Network,
            Pcmcia,
            Ports,
            SCSI,
            Sdhost,
            SoundVideoGameControllers,
            SmartCardReaders,
            System,
            TapeDrive,
            USB,
            WindowsCEUSBDevices,
            WindowsPortableDevice,
            Monitor,
            CPU,
            Printer,
            Unknown
        };
        /// <summary>
        /// Size of every category array: Unknown is 31, so this is 32 and valid indexes run from 0
        /// to 31.
        /// </summary>
        public const int MAX_DRIVER_CATS = (int)DriverCategory.Unknown + 1;

        #region System Info
        /// <summary>
        /// Gathers OS caption, architecture, service pack, RAM, CPU name and machine name into a
        /// SYSTEMINFO. Every string field starts empty, so a property missing from WMI or the
        /// registry comes back as an empty string rather than unset.
        /// </summary>
        public static SYSTEMINFO getSysInfo()
        {
            SYSTEMINFO info = new SYSTEMINFO();
            info.osName = "";
            info.osArch = "";
            info.osServicePack = "";
            info.totalRAM = "";
            info.cpuName = "";
            info.machineName = "";

            // The WMI queries and registry reads run synchronously, so this method blocks until
            // WMI answers.
            ManagementObjectSearcher moSearcher = new ManagementObjectSearcher("select * from Win32_OperatingSystem");

            // Each property is null-checked because WMI returns null for properties an instance
            // does not fill, and ToString on null would throw; if several instances were returned,
            // the last non-null value of each property would win.
            foreach (ManagementObject mo in moSearcher.Get())
            {
                if (mo["Caption"] != null) info.osName = mo["Caption"].ToString();
                if (mo["OSArchitecture"] != null) info.osArch = mo["OSArchitecture"].ToString();
                if (mo["CSDVersion"] != null) info.osServicePack = mo["CSDVersion"].ToString(); // service pack
            }
            
            //totalRAM
            string strTotCapacity;
            var searcher = new ManagementObjectSearcher();

            //Set the WMI class
            searcher.Query = new ObjectQuery("Select * From Win32_ComputerSystem");

            //Execute the query
            ManagementObjectCollection collection = searcher.Get();


            //Get the values of each property - bytes converted to GB
            foreach (var item in collection)
            {
                // TotalPhysicalMemory is in bytes; dividing by 1024^3 gives GiB, and Math.Round
                // uses banker's rounding to a whole number. Example: 17,072,345,088 bytes /
                // 1,073,741,824 = 15.9, formatted as "16 GB". A null property converts to 0,
                // giving "0 GB".
                strTotCapacity = string.Format("{0} GB", Math.Round(System.Convert.ToDouble(item["TotalPhysicalMemory"]) / Math.Pow(1024,3)));
                info.totalRAM = strTotCapacity;
                
                // The formatted string always contains " GB", so this test is true on the first
                // instance and the loop only ever reads one Win32_ComputerSystem row.
                if (!string.IsNullOrWhiteSpace(strTotCapacity))
                    break;
            }

            // cpu
            RegistryKey registryKey;
            // The first processor's key holds the processor name string; if the key or the value
            // is absent, cpuName stays empty. It is opened read-only, so no write access is
            // needed.
            registryKey = Registry.LocalMachine.OpenSubKey("Hardware\\Description\\System\\CentralProcessor\\0", RegistryKeyPermissionCheck.ReadSubTree);
            if (registryKey != null && registryKey.GetValue("ProcessorNameString") != null)
                info.cpuName = registryKey.GetValue("ProcessorNameString").ToString();

            // machine name
            info.machineName = System.Environment.MachineName;

            return info;
        }
        /// <summary>
        /// Returns the physical address of the first interface, in the order the OS lists them,
        /// that is up and not loopback, as uppercase hex digits without separators, for example
        /// 001A2B3C4D5E. Returns null when no interface qualifies. Virtual adapters that are up are
        /// not filtered out and can be picked first.
        /// </summary>
        public static string getMacId()
        {
            return NetworkInterface
                            .GetAllNetworkInterfaces()
                            .Where(nic => nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                            .Select(nic => nic.GetPhysicalAddress().ToString()).FirstOrDefault();
        }
        /// <summary>
        /// Treats the machine as a laptop when WMI reports at least one Win32_Battery instance.
        /// Count forces the query to run and enumerate every instance; no battery gives Count 0 and
        /// false.
        /// </summary>
        public static bool isLapTop()
        {
            bool isLapTop = false;
            var searcher = new ManagementObjectSearcher(new SelectQuery("Win32_Battery"));
            var collection = searcher.Get();
            if (collection != null && collection.Count > 0)
            {
                isLapTop = true;
            }

            return isLapTop;
        }
        #endregion System Info

        #region User Preferences
        /// <summary>
        /// Registry value names under HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\Privacy. Every
        /// value in this region is stored as a string: numbers are written with ToString and read
        /// back with int.Parse.
        /// </summary>
        static string REGKEY_OUT_OF_DATE_COUNT = "EDDOutOfDateCount";
        static string REGKEY_MISSING_COUNT = "EDDMissingCount";
        static string REGKEY_UP_TO_DATE_COUNT = "EDDUpToDateCount";
        static string REGKEY_LAST_SCAN_DATE = "EDDLastScanDate";
        static string REGKEY_LAST_BROADCAST_ID = "EDDLastBroadcastId";

        /// <summary>
        /// Reads the three scan totals last written by updateCounts. Creates the Privacy key if it
        /// is absent so that later writers find it. Missing values default to "0"; a non-numeric
        /// string makes int.Parse throw FormatException.
        /// </summary>
        public static SCANCOUNT getScanCounts()
        {
            SCANCOUNT scanCount = new SCANCOUNT();
            string _qkey;
            _qkey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Privacy";
            // If the key is missing it is created and then reopened for writing, so regkey is
            // non-null from here on unless creation itself fails.
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(_qkey, true);
            if (regkey == null)
            {
                Registry.CurrentUser.CreateSubKey(_qkey);
                regkey = Registry.CurrentUser.OpenSubKey(_qkey, true);
            }

            // Each value is cast to string, so a value stored as another registry type, such as a
            // DWORD, would throw InvalidCastException.
            string outDate = (string)regkey.GetValue(REGKEY_OUT_OF_DATE_COUNT, "0");
            string missing = (string)regkey.GetValue(REGKEY_MISSING_COUNT, "0");
            string upTodate = (string)regkey.GetValue(REGKEY_UP_TO_DATE_COUNT, "0");

            scanCount.missing = int.Parse(missing);
            scanCount.outOfDate = int.Parse(outDate);
            scanCount.uptoDate = int.Parse(upTodate);

            regkey.Close();
            return scanCount;
        }
        /// <summary>
        /// Returns the last stored broadcast id, or "0" when none was ever saved; like
        /// getScanCounts, it creates the key on first use.
        /// </summary>
        public static string getLastBroadcastId()
        {
            string id;
            string _qkey;
            _qkey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Privacy";
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(_qkey, true);
            if (regkey == null)
            {
                Registry.CurrentUser.CreateSubKey(_qkey);
                regkey = Registry.CurrentUser.OpenSubKey(_qkey, true);
            }

            id = (string)regkey.GetValue(REGKEY_LAST_BROADCAST_ID, "0");
            regkey.Close();
            return id;
        }
        /// <summary>
        /// Stores the three totals as decimal strings so getScanCounts can parse them back.
        /// OpenSubKey returns null when the key does not exist, so this expects the key to have
        /// been created already, for instance by getScanCounts or getLastBroadcastId; otherwise the
        /// first SetValue call throws.
        /// </summary>
        public static void updateCounts(int upToDate, int outdated, int missing)
        {
            string _qkey;
            _qkey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Privacy";
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(_qkey, true);

            regkey.SetValue(REGKEY_OUT_OF_DATE_COUNT, outdated.ToString());
            regkey.SetValue(REGKEY_MISSING_COUNT, missing.ToString());
            regkey.SetValue(REGKEY_UP_TO_DATE_COUNT, upToDate.ToString());
            regkey.Close();
        }
        /// <summary>
        /// Overwrites the stored broadcast id, with the same precondition as updateCounts that the
        /// Privacy key already exists.
        /// </summary>
        public static void updateBroadcastId(string id)
        {
            string _qkey;
            _qkey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Privacy";
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(_qkey, true);

            regkey.SetValue(REGKEY_LAST_BROADCAST_ID, id);
            regkey.Close();
        }
        /// <summary>
        /// Returns the stored last-scan text, or "Never" if no scan date was ever written. The
        /// value is returned exactly as stored, with no date parsing.
        /// </summary>
        public static string getLastScanDate()
        {
            string id;
            string _qkey;
            _qkey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Privacy";
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(_qkey, true);

            id = (string)regkey.GetValue(REGKEY_LAST_SCAN_DATE, "Never");
            regkey.Close();
            return id;
        }
        /// <summary>
        /// Stores the last-scan text exactly as given; getLastScanDate returns it unchanged, so the
        /// caller decides its format.
        /// </summary>
        public static void updateLastScanDate(string value)
        {
            string _qkey;
            _qkey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Privacy";
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(_qkey, true);

            regkey.SetValue(REGKEY_LAST_SCAN_DATE, value);
            regkey.Close();
        }

        /// <summary>
        /// Value names for the settings that getSettings and saveSettings move between the registry
        /// and a SETTINGS object. Flags are stored as the strings "0" and "1".
        /// </summary>
        static string REGKEY_SETTINGS_SYSTEMDEVICES = "SSystemDevices";
        static string REGKEY_SETTINGS_UNPLUGGED = "SUnplugged";
        static string REGKEY_SETTINGS_ONLYMANU = "SOnlyManu";
        /// <summary>
        /// The scheduleType values; SCHEDULE_NONE is also the default when nothing is stored.
        /// </summary>
        public static string SCHEDULE_NONE = "None";
        public static string SCHEDULE_ONCE = "Once";
        public static string SCHEDULE_WEEKLY = "Weekly";
        static string REGKEY_SETTINGS_SCHEDULETYPE = "SScheduleType";
        static string REGKEY_SETTINGS_SCANDATE = "SScanDate";
        static string REGKEY_SETTINGS_SCANTIME = "SScanTime";
        static string REGKEY_SETTINGS_MON = "SMon";
        static string REGKEY_SETTINGS_TUE = "STue";
        static string REGKEY_SETTINGS_WED = "SWed";
        static string REGKEY_SETTINGS_THU = "SThu";
        static string REGKEY_SETTINGS_FRI = "SFri";
        static string REGKEY_SETTINGS_SAT = "SSat";
        static string REGKEY_SETTINGS_SUN = "SSun";
        static string REGKEY_SETTINGS_WEEKSCANTIME = "WScanTime";
        static string REGKEY_SETTINGS_MINIMIZEONCLOSE = "SMinimizeOnClose";
        static string REGKEY_SETTINGS_RUNATSTARTUP = "SRunAtStartup";
        static string REGKEY_SETTINGS_WHITELIST = "SWhitelist";
        /// <summary>
        /// Builds a SETTINGS from the registry. The defaults assigned first are all overwritten by
        /// the GetValue calls below, which supply their own defaults; minimizeOnClose and
        /// runAtStartup end up "1" when unset, not the "0" assigned above. Like the writers, this
        /// requires the Privacy key to exist.
        /// </summary>
        public static SETTINGS getSettings()
        {
            SETTINGS settings = new SETTINGS();

            settings.systemDevices = "0";
            settings.unplugged = "0";
            settings.onlyManu = "0";
            settings.scheduleType = SCHEDULE_NONE;
            settings.scanDate = "";
            settings.scanTime = "";

            settings.mon = "0";
            settings.tue = "0";
            settings.wed = "0";
            settings.thu = "0";
            settings.fri = "0";
            settings.sat = "0";
            settings.sun = "0";

            settings.minimizeOnClose = "0";
            settings.runAtStartup = "0";


            string _qkey;
            _qkey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Privacy";
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(_qkey, true);

            // Each cast to string throws InvalidCastException if the stored value has another
            // registry type.
            settings.systemDevices = (string)regkey.GetValue(REGKEY_SETTINGS_SYSTEMDEVICES, "0");
            settings.unplugged = (string)regkey.GetValue(REGKEY_SETTINGS_UNPLUGGED, "0");
            settings.onlyManu = (string)regkey.GetValue(REGKEY_SETTINGS_ONLYMANU, "0");
            settings.scheduleType = (string)regkey.GetValue(REGKEY_SETTINGS_SCHEDULETYPE, SCHEDULE_NONE);
            settings.scanDate = (string)regkey.GetValue(REGKEY_SETTINGS_SCANDATE, "");
            settings.scanTime = (string)regkey.GetValue(REGKEY_SETTINGS_SCANTIME, "");

            settings.mon = (string)regkey.GetValue(REGKEY_SETTINGS_MON, "0");
            settings.tue = (string)regkey.GetValue(REGKEY_SETTINGS_TUE, "0");
            settings.wed = (string)regkey.GetValue(REGKEY_SETTINGS_WED, "0");
            settings.thu = (string)regkey.GetValue(REGKEY_SETTINGS_THU, "0");
            settings.fri = (string)regkey.GetValue(REGKEY_SETTINGS_FRI, "0");
            settings.sat = (string)regkey.GetValue(REGKEY_SETTINGS_SAT, "0");
            settings.sun = (string)regkey.GetValue(REGKEY_SETTINGS_SUN, "0");
            // weekTime and whitelist get no default above, so they are only set here. The
            // whitelist comes back as its comma-joined string, which stringToWhitelist turns into
            // mlstWhitelist.
            settings.weekTime = (string)regkey.GetValue(REGKEY_SETTINGS_WEEKSCANTIME, "");

            settings.minimizeOnClose = (string)regkey.GetValue(REGKEY_SETTINGS_MINIMIZEONCLOSE, "1");
            settings.runAtStartup = (string)regkey.GetValue(REGKEY_SETTINGS_RUNATSTARTUP, "1");

            settings.whitelist = (string)regkey.GetValue(REGKEY_SETTINGS_WHITELIST, "");
            regkey.Close();

            return settings;
        }
        /// <summary>
        /// Writes every setting back as a string. The whitelist written here is rebuilt from
        /// mlstWhitelist, so any whitelist text the caller put in settings is replaced; update
        /// mlstWhitelist before saving. A null field makes SetValue throw ArgumentNullException.
        /// </summary>
        public static void saveSettings(SETTINGS settings)
        {
            string _qkey;
            _qkey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Privacy";
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(_qkey, true);

            settings.whitelist = whiteListToString();

            regkey.SetValue(REGKEY_SETTINGS_SYSTEMDEVICES, settings.systemDevices);
            regkey.SetValue(REGKEY_SETTINGS_UNPLUGGED, settings.unplugged);
            regkey.SetValue(REGKEY_SETTINGS_ONLYMANU, settings.onlyManu);
            regkey.SetValue(REGKEY_SETTINGS_SCHEDULETYPE, settings.scheduleType);
            regkey.SetValue(REGKEY_SETTINGS_SCANDATE, settings.scanDate);
            regkey.SetValue(REGKEY_SETTINGS_SCANTIME, settings.scanTime);

            regkey.SetValue(REGKEY_SETTINGS_MON, settings.mon);
            regkey.SetValue(REGKEY_SETTINGS_TUE, settings.tue);
            regkey.SetValue(REGKEY_SETTINGS_WED, settings.wed);
            regkey.SetValue(REGKEY_SETTINGS_THU, settings.thu);
            regkey.SetValue(REGKEY_SETTINGS_FRI, settings.fri);
            regkey.SetValue(REGKEY_SETTINGS_SAT, settings.sat);
            regkey.SetValue(REGKEY_SETTINGS_SUN, settings.sun);
            regkey.SetValue(REGKEY_SETTINGS_WEEKSCANTIME, settings.weekTime);

            regkey.SetValue(REGKEY_SETTINGS_MINIMIZEONCLOSE, settings.minimizeOnClose);
            regkey.SetValue(REGKEY_SETTINGS_RUNATSTARTUP, settings.runAtStartup);

            regkey.SetValue(REGKEY_SETTINGS_WHITELIST, settings.whitelist);

            regkey.Close();
        }
        /// <summary>
        /// Adds a Run value named appName, holding the executable path, to the per-user Run key
        /// and, where it exists, to the 32-bit view of the machine-wide Run key. Opening the HKLM
        /// key for writing needs administrator rights, otherwise it throws. Calling again with the
        /// same name overwrites the value.
        /// </summary>
        public static void runOnStartup(string appName, string pathToExe)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true))
                key.SetValue(appName, pathToExe);
            // 32-bit Windows has no Wow6432Node.
            using (RegistryKey key64 = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Run", true))
                key64?.SetValue(appName, pathToExe);
        }
        /// <summary>
        /// Removes the appName value from both Run keys; the false argument makes a missing value a
        /// no-op instead of an exception.
        /// </summary>
        public static void removeRunOnStartup(string appName)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true))
                key.DeleteValue(appName, false);
            using (RegistryKey key64 = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Run", true))
                key64?.DeleteValue(appName, false);
        }
        #endregion User Preferences

        #region DFPBridge

        public static bool scanWasDone = false;
        /// <summary>
        /// Handle on the bridge process, kept static so it is reachable while callDFPBridge blocks
        /// in WaitForExit. After that call it still refers to the closed Process object.
        /// </summary>
        public static Process mDFPProcess = null;

        #region Report
        /// <summary>
        /// Category lookup tables, all sized MAX_DRIVER_CATS and indexed by the numeric category
        /// id. initCats fills them; parseReport reads the display, image and description tables to
        /// decorate each report row.
        /// </summary>
        static string[] m_listCats = new string[MAX_DRIVER_CATS];
        static string[] m_listShortCats = new string[MAX_DRIVER_CATS];
        static string[] m_listMidCats = new string[MAX_DRIVER_CATS];
        static string[] m_listDispCats = new string[MAX_DRIVER_CATS];
        static string[] m_imgCats = new string[MAX_DRIVER_CATS];
        static string[] m_descCats = new string[MAX_DRIVER_CATS];

        /// <summary>
        /// Per-category flag set by parseReport's second pass and reset to 0 by initCats.
        /// </summary>
        static int[] m_listCatFlags = new int[MAX_DRIVER_CATS];

        /// <summary>
        /// Fills every slot of the category tables and clears the flags. It runs at the start of
        /// each parseReport, so the tables are rebuilt on every parse and hold nulls until the
        /// first parse. A new category needs an entry in every table at its index, or that slot
        /// stays null.
        /// </summary>
        static void initCats()
        {
            // DriverCategory
            m_listCats[(int)DriverCategory.BC_Biometric] = "BC_Biometric";
            m_listCats[(int)DriverCategory.BL_Bluetooth] = "BL_Bluetooth";
            m_listCats[(int)DriverCategory.CD_CDDVD] = "CD_CDDVD";
            m_listCats[(int)DriverCategory.DA_Display] = "DA_Display";
            m_listCats[(int)DriverCategory.DD_DiskDrive] = "DD_DiskDrive";

            m_listCats[(int)DriverCategory.FD_FloppyDisk] = "FD_FloppyDisk";
            m_listCats[(int)DriverCategory.FW_Firewire] = "FW_Firewire";
            m_listCats[(int)DriverCategory.HD_HardDiskControllers] = "HD_HardDiskControllers";
            m_listCats[(int)DriverCategory.HI_HID] = "HI_HID";
            m_listCats[(int)DriverCategory.IM_Imaging] = "IM_Imaging";

            m_listCats[(int)DriverCategory.IR_Infrared] = "IR_Infrared";
            m_listCats[(int)DriverCategory.KB_Keyboard] = "KB_Keyboard";
            m_listCats[(int)DriverCategory.MD_Modem] = "MD_Modem";
            m_listCats[(int)DriverCategory.MF_MultifunctionPCMCIA] = "MF_MultifunctionPCMCIA";
            m_listCats[(int)DriverCategory.MS_Mice] = "MS_Mice";

            m_listCats[(int)DriverCategory.MT_MemoryTechnologyDriver] = "MT_MemoryTechnologyDriver";
            m_listCats[(int)DriverCategory.NT_Network] = "NT_Network";
            m_listCats[(int)DriverCategory.PC_Pcmcia] = "PC_Pcmcia";
            m_listCats[(int)DriverCategory.PT_Ports] = "PT_Ports";
            m_listCats[(int)DriverCategory.SC_SCSI] = "SC_SCSI";

            m_listCats[(int)DriverCategory.SH_Sdhost] = "SH_Sdhost";
            m_listCats[(int)DriverCategory.SO_SoundVideoGameControllers] = "SO_SoundVideoGameControllers";
            m_listCats[(int)DriverCategory.SR_SmartCardReaders] = "SR_SmartCardReaders";
            m_listCats[(int)DriverCategory.SY_System] = "SY_System";
            m_listCats[(int)DriverCategory.TD_TapeDrive] = "TD_TapeDrive";

            m_listCats[(int)DriverCategory.US_USB] = "US_USB";
            m_listCats[(int)DriverCategory.WC_WindowsCEUSBDevices] = "WC_WindowsCEUSBDevices";
            m_listCats[(int)DriverCategory.WP_WindowsPortableDevice] = "WP_WindowsPortableDevice";

            m_listCats[(int)DriverCategory.MN_Monitor] = "MN_Monitor";
            m_listCats[(int)DriverCategory.CP_CPU] = "CP_CPU";
            m_listCats[(int)DriverCategory.PR_Printer] = "PR_Printer";
            m_listCats[(int)DriverCategory.Unknown] = "Unknown";


            // mid strings
            m_listMidCats[(int)DriverCategoryWithoutPrefix.Biometric] = "Biometric";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.Bluetooth] = "Bluetooth";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.CDDVD] = "CDDVD";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.Display] = "Display";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.DiskDrive] = "DiskDrive";

            m_listMidCats[(int)DriverCategoryWithoutPrefix.FloppyDisk] = "FloppyDisk";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.Firewire] = "Firewire";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.HardDiskControllers] = "HardDiskControllers";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.HID] = "HID";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.Imaging] = "Imaging";

            m_listMidCats[(int)DriverCategoryWithoutPrefix.Infrared] = "Infrared";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.Keyboard] = "Keyboard";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.Modem] = "Modem";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.MultifunctionPCMCIA] = "MultifunctionPCMCIA";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.Mice] = "Mice";

            m_listMidCats[(int)DriverCategoryWithoutPrefix.MemoryTechnologyDriver] = "MemoryTechnologyDriver";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.Network] = "Network";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.Pcmcia] = "Pcmcia";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.Ports] = "Ports";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.SCSI] = "SCSI";

            m_listMidCats[(int)DriverCategoryWithoutPrefix.Sdhost] = "Sdhost";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.SoundVideoGameControllers] = "SoundVideoGameControllers";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.SmartCardReaders] = "SmartCardReaders";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.System] = "System";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.TapeDrive] = "TapeDrive";

            m_listMidCats[(int)DriverCategoryWithoutPrefix.USB] = "USB";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.WindowsCEUSBDevices] = "WindowsCEUSBDevices";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.WindowsPortableDevice] = "WindowsPortableDevice";

            m_listMidCats[(int)DriverCategoryWithoutPrefix.Monitor] = "Monitor";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.CPU] = "CPU";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.Printer] = "Printer";
            m_listMidCats[(int)DriverCategoryWithoutPrefix.Unknown] = "Unknown";

            // ShortCats
            m_listShortCats[(int)DriverCategory.BC_Biometric] = "BC";
            m_listShortCats[(int)DriverCategory.BL_Bluetooth] = "BL";
            m_listShortCats[(int)DriverCategory.CD_CDDVD] = "CD";
            m_listShortCats[(int)DriverCategory.DA_Display] = "DA";
            m_listShortCats[(int)DriverCategory.DD_DiskDrive] = "DD";

            m_listShortCats[(int)DriverCategory.FD_FloppyDisk] = "FD";
            m_listShortCats[(int)DriverCategory.FW_Firewire] = "FW";
            m_listShortCats[(int)DriverCategory.HD_HardDiskControllers] = "HD";
            m_listShortCats[(int)DriverCategory.HI_HID] = "HI";
            m_listShortCats[(int)DriverCategory.IM_Imaging] = "IM";

            m_listShortCats[(int)DriverCategory.IR_Infrared] = "IR";
            m_listShortCats[(int)DriverCategory.KB_Keyboard] = "KB";
            m_listShortCats[(int)DriverCategory.MD_Modem] = "MD";
            m_listShortCats[(int)DriverCategory.MF_MultifunctionPCMCIA] = "MF";
            m_listShortCats[(int)DriverCategory.MS_Mice] = "MS";

            m_listShortCats[(int)DriverCategory.MT_MemoryTechnologyDriver] = "MT";
            m_listShortCats[(int)DriverCategory.NT_Network] = "NT";
            m_listShortCats[(int)DriverCategory.PC_Pcmcia] = "PC";
            m_listShortCats[(int)DriverCategory.PT_Ports] = "PT";
            m_listShortCats[(int)DriverCategory.SC_SCSI] = "SC";

            m_listShortCats[(int)DriverCategory.SH_Sdhost] = "SH";
            m_listShortCats[(int)DriverCategory.SO_SoundVideoGameControllers] = "SO";
            m_listShortCats[(int)DriverCategory.SR_SmartCardReaders] = "SR";
            m_listShortCats[(int)DriverCategory.SY_System] = "SY";
            m_listShortCats[(int)DriverCategory.TD_TapeDrive] = "TD";

            m_listShortCats[(int)DriverCategory.US_USB] = "US";
            m_listShortCats[(int)DriverCategory.WC_WindowsCEUSBDevices] = "WC";
            m_listShortCats[(int)DriverCategory.WP_WindowsPortableDevice] = "WP";

            m_listShortCats[(int)DriverCategory.MN_Monitor] = "MN";
            m_listShortCats[(int)DriverCategory.CP_CPU] = "CP";
            m_listShortCats[(int)DriverCategory.PR_Printer] = "PR";
            m_listShortCats[(int)DriverCategory.Unknown] = "Unknown";

            // Human-readable names; parseReport uses them both as each driver's catDisp and as the
            // title of the category header row.
            m_listDispCats[(int)DriverCategory.BC_Biometric] = "Biometric Devices";
            m_listDispCats[(int)DriverCategory.BL_Bluetooth] = "Bluetooth  Devices";
            m_listDispCats[(int)DriverCategory.CD_CDDVD] = "CD/DVD Drives";
            m_listDispCats[(int)DriverCategory.DA_Display] = "Display Adapters";
            m_listDispCats[(int)DriverCategory.DD_DiskDrive] = "Disk Drives";

            m_listDispCats[(int)DriverCategory.FD_FloppyDisk] = "Floppy Disks";
            m_listDispCats[(int)DriverCategory.FW_Firewire] = "Firewire";
            m_listDispCats[(int)DriverCategory.HD_HardDiskControllers] = "Hard Disk Controllers";
            m_listDispCats[(int)DriverCategory.HI_HID] = "HID";
            m_listDispCats[(int)DriverCategory.IM_Imaging] = "Imaging Devices";

            m_listDispCats[(int)DriverCategory.IR_Infrared] = "Infrared Devices";
            m_listDispCats[(int)DriverCategory.KB_Keyboard] = "Keyboards";
            m_listDispCats[(int)DriverCategory.MD_Modem] = "Modems";
            m_listDispCats[(int)DriverCategory.MF_MultifunctionPCMCIA] = "Multifunction PCMCIA Slots";
            m_listDispCats[(int)DriverCategory.MS_Mice] = "Mice";

            m_listDispCats[(int)DriverCategory.MT_MemoryTechnologyDriver] = "Memory Technology Drivers";
            m_listDispCats[(int)DriverCategory.NT_Network] = "Network Drivers";
            m_listDispCats[(int)DriverCategory.PC_Pcmcia] = "PCMCIA Devices";
            m_listDispCats[(int)DriverCategory.PT_Ports] = "Ports";
            m_listDispCats[(int)DriverCategory.SC_SCSI] = "SCSI Drivers";

            m_listDispCats[(int)DriverCategory.SH_Sdhost] = "Sdhost Devices";
            m_listDispCats[(int)DriverCategory.SO_SoundVideoGameControllers] = "Sound/Video Game Controllers";
            m_listDispCats[(int)DriverCategory.SR_SmartCardReaders] = "SmartCard Readers";
            m_listDispCats[(int)DriverCategory.SY_System] = "System Devices";
            m_listDispCats[(int)DriverCategory.TD_TapeDrive] = "Tape Drives";

            m_listDispCats[(int)DriverCategory.US_USB] = "USB Devices";
            m_listDispCats[(int)DriverCategory.WC_WindowsCEUSBDevices] = "WindowsCE USB Devices";
            m_listDispCats[(int)DriverCategory.WP_WindowsPortableDevice] = "Windows Portable Device";

            m_listDispCats[(int)DriverCategory.MN_Monitor] = "Monitors";
            m_listDispCats[(int)DriverCategory.CP_CPU] = "CPU";
            m_listDispCats[(int)DriverCategory.PR_Printer] = "Printers";
            m_listDispCats[(int)DriverCategory.Unknown] = "Unknown";

            // Bitmap file names for each category, copied into imagePath of both header and driver
            // rows; Unknown maps to blank.bmp.
            m_imgCats[(int)DriverCategory.BC_Biometric] = "biometric-devices.bmp";
            m_imgCats[(int)DriverCategory.BL_Bluetooth] = "bluetooth-devices.bmp";
            m_imgCats[(int)DriverCategory.CD_CDDVD] = "dvd-cd-rom-drives.bmp";
            m_imgCats[(int)DriverCategory.DA_Display] = "Display-adapters.bmp";
            m_imgCats[(int)DriverCategory.DD_DiskDrive] = "Disk-Drives.bmp";

            m_imgCats[(int)DriverCategory.FD_FloppyDisk] = "Floppy-drive.bmp";
            m_imgCats[(int)DriverCategory.FW_Firewire] = "Firewire-devices.bmp";
            m_imgCats[(int)DriverCategory.HD_HardDiskControllers] = "Hard-Disk-Controllers.bmp";
            m_imgCats[(int)DriverCategory.HI_HID] = "Human-interface-devices.bmp";
            m_imgCats[(int)DriverCategory.IM_Imaging] = "Imaging-devices.bmp";

            m_imgCats[(int)DriverCategory.IR_Infrared] = "Infrared-devices.bmp";
            m_imgCats[(int)DriverCategory.KB_Keyboard] = "Keyboards.bmp";
            m_imgCats[(int)DriverCategory.MD_Modem] = "Modems.bmp";
            m_imgCats[(int)DriverCategory.MF_MultifunctionPCMCIA] = "PCMCIA-devices.bmp";
            m_imgCats[(int)DriverCategory.MS_Mice] = "Mice-other-pointing-devices.bmp";

            m_imgCats[(int)DriverCategory.MT_MemoryTechnologyDriver] = "Memory-Technology-Drivers.bmp";
            m_imgCats[(int)DriverCategory.NT_Network] = "Network-adapters.bmp";
            m_imgCats[(int)DriverCategory.PC_Pcmcia] = "Pcmcia-devices.bmp";
            m_imgCats[(int)DriverCategory.PT_Ports] = "Ports.bmp";
            m_imgCats[(int)DriverCategory.SC_SCSI] = "SCSI-devices.bmp";

            m_imgCats[(int)DriverCategory.SH_Sdhost] = "Sdhost.bmp";
            m_imgCats[(int)DriverCategory.SO_SoundVideoGameControllers] = "Sound-Video-Game-Controllers.bmp";
            m_imgCats[(int)DriverCategory.SR_SmartCardReaders] = "Smart-Card-Readers.bmp";
            m_imgCats[(int)DriverCategory.SY_System] = "System-devices.bmp";
            m_imgCats[(int)DriverCategory.TD_TapeDrive] = "Tape-Drives.bmp";

            m_imgCats[(int)DriverCategory.US_USB] = "USB-devices.bmp";
            m_imgCats[(int)DriverCategory.WC_WindowsCEUSBDevices] = "Windows-CE-USB-Devices.bmp";
            m_imgCats[(int)DriverCategory.WP_WindowsPortableDevice] = "Windows-Portable-Devices.bmp";

            m_imgCats[(int)DriverCategory.MN_Monitor] = "Monitors.bmp";
            m_imgCats[(int)DriverCategory.CP_CPU] = "Windows-CE-USB-Devices.bmp";
            m_imgCats[(int)DriverCategory.PR_Printer] = "Printers.bmp";
            m_imgCats[(int)DriverCategory.Unknown] = "blank.bmp";

            // Long descriptions copied into each driver row's desc field; header rows do not get
            // one.
            m_descCats[(int)DriverCategory.BC_Biometric] = "Biometric devices take as input a person’s information, for instance, voice input, fingerprint input, iris scan and then process it. " +
                                                        "These devices enable a computer system to identify individuals based on these characteristics. ";
            m_descCats[(int)DriverCategory.BL_Bluetooth] = "Bluetooth devices enable computers to communicate with multiple computers simultaneously and wirelessly and exchange data within short distances " +
                                                        "(usually, a few meters) via UHF radio. ";
            m_descCats[(int)DriverCategory.CD_CDDVD] = "CD (compact disc) is an optical disc to store digital data. It is simply inserted into a CD-ROM to save, write or delete audio data. Initially, it was developed for just music and other sounds. " +
                                                        "DVD or digital video disk is similar to a CD but with an added quality that it can combine graphics with sounds to store videos.";
            m_descCats[(int)DriverCategory.DA_Display] = "Displays are output devices, used to represent the result of a data process or any relevant information in visual form, converting electronic information into a form which is " +
                                                       "understood by the human eye. ";
            m_descCats[(int)DriverCategory.DD_DiskDrive] = "A disk drive is a computer device to read stored data which is saved on an optical disk (CD or DVD) and to write data to store on the disk.";

            m_descCats[(int)DriverCategory.FD_FloppyDisk] = "Floppy disks or simply a floppy is small disk storage medium for reading or writing computer data on magnetic films by inserting floppy disks into floppy drives. " +
                                                        "But they tend to have smaller storage capacity in comparison to memory cards and USBs.";
            m_descCats[(int)DriverCategory.FW_Firewire] = "Like USB, Firewire is another device to connect and add peripheral devices (e.g. audio and video equipment) to a personal computer. One major reason why Firewire is used " +
                                                        "is that it has high data transfer rate and another is that it transfers power to the device via the same data transfer.";
            m_descCats[(int)DriverCategory.HD_HardDiskControllers] = "Hard Disk Controllers are electrical components (circuitry on an expansion board) of CPUs that act like interfaces to write, read, delete and to modify data/information on the hard disk, " +
            "hence, providing control over the hard disk.";
            m_descCats[(int)DriverCategory.HI_HID] = "HID or Human Interface Device is a broad term to categorize any computer device that directly interacts" +
                                                        " with humans. Such devices receive input from the humans and then give the output directly to the human. " +
                                                        "Examples include speakers, headsets, webcams etc.";
            m_descCats[(int)DriverCategory.IM_Imaging] = "Imaging means the reproduction or representation of any generic image. " +
                                                        "Imaging devices are hardware drivers in a personal computer that enable an electronic signal to be created into an image on the monitor screen.  ";

            m_descCats[(int)DriverCategory.IR_Infrared] = "With infrared devices, computers can communicate with each other by making use of short range wireless signals (Infrared waves are used) to transmit and receive data. " +
                                                        "Specialized infrared network adapters are designed for this purpose. ";
            m_descCats[(int)DriverCategory.KB_Keyboard] = "A keyboard is another input device, designed like a type writer, to enter input text and characters to be displayed on screen. Keyboard includes alpha-numeric " +
                                                        "keys, punctuation keys and special command keys.";
            m_descCats[(int)DriverCategory.MD_Modem] = "A modem is a device responsible for enabling the computer to transfer data to and fro. Data can be transmitted in analog format over cable lines or telephone, but " +
                                                        "data storage in a computer is in digital format. A modem is able to convert data between these two formats. ";

            m_descCats[(int)DriverCategory.MF_MultifunctionPCMCIA] = "PCMCIA stands for Personal Computer Memory Card International Association. PCMCIA cards are like expansion cards for laptops. They act like hardware interfaces and " +
                                                        "provide added functionality to laptop computers. Multifunction PCMCIA have more than one function, for instance, a single card might " +
                                                        "work as phone and fax modem and as a network adapter as well.";
            m_descCats[(int)DriverCategory.MS_Mice] = "Mouse or mice in plural, is an input device for a computer that enables the user to control the movement of a pointer or cursor on the monitor. Mice usually come with 2 or " +
                                                        "3 buttons to manipulate objects on the monitor screen.";

            m_descCats[(int)DriverCategory.MT_MemoryTechnologyDriver] = "Memory Technology Driver is a device for managing and interfacing with flash memory (computer storage devices) in Windows operating systems.";
            m_descCats[(int)DriverCategory.NT_Network] = "A computer network comprises a group of computing devices and systems which have been linked together using either wireless or cable " +
                                                        "media, for facilitating communication and resource sharing between different users.";
            m_descCats[(int)DriverCategory.PC_Pcmcia] = "A PCMCIA (Personal Computer Memory Card International Association) card is an input/output device (like an expansion card) " +
            "that connects to a laptop computer or notebook to provide additional functionality. There exist three sizes or types of " +
            "PCMCIA cards.";
            m_descCats[(int)DriverCategory.PT_Ports] = "Ports are connection points and play the role of interface between a computer and peripheral devices or other computers. Computer ports can be internal or external. " +
                                                        "Hard drives and CD/DVD drives are connected via internal port and keyboards and mice via external port.";
            m_descCats[(int)DriverCategory.SC_SCSI] = "SCSI stands for Small Computer System Interface. It is a set of interface standards, proposed by American National Standards Institute (ANSI), " +
                                                        "to connect/attach peripheral devices to a personal computer for transferring data and communication. ";

            m_descCats[(int)DriverCategory.SH_Sdhost] = "Host or Secure Data Hosts are software drivers in a computer that control host controller hardware and provide the interface to communicate with SD memory cards and also " +
                                                        "set operating parameters.";
            m_descCats[(int)DriverCategory.SO_SoundVideoGameControllers] = "Sound, Video and Game controllers are devices that are used extensively for multimedia applications. These devices facilitate the " +
                                                        "input and output of computer audio and graphic images as well as manage user interactivity.";
            m_descCats[(int)DriverCategory.SR_SmartCardReaders] = "Smart card readers are devices for reading input data on smart cards and also to write information on them. A smart card reader has to be interfaced with " +
                                                        "a computer to be operated. The readers come with a slot to insert smart cards. ";
            m_descCats[(int)DriverCategory.SY_System] = "A computer system is a collection of hardware and software components that work together intelligently to run a computer efficiently. Just like other systems, " +
                                                        "computer systems take in input, process it and deliver an output. ";
            m_descCats[(int)DriverCategory.TD_TapeDrive] = "Tape drive is another data storage device, but it is used to read and write data/information on a magnetic tape, which is primarily used for backup and archival " +
                                                        "storage purposes.";

            m_descCats[(int)DriverCategory.US_USB] = "Universal Serial Bus (USB) is primarily a data storage device to store information in a digital format. It can be connected to a computer and can enable transferring of data between different computers. The amount of information they can hold varies from USB to USB.";
            m_descCats[(int)DriverCategory.WC_WindowsCEUSBDevices] = "These USB devices are designed to be compatible with Windows CE, an operating system developed for embedded systems. Such devices control all types of other USB devices and provide the user with a programming interface for Windows CE applications.";
            m_descCats[(int)DriverCategory.WP_WindowsPortableDevice] = "Windows Portable Devices or WPD is a type of driver technology to communicate between a computer, which works on Windows, and attached storage and media devices. Devices that are supported by WPD include MP3 players, digital cameras and mobile phones.";

            m_descCats[(int)DriverCategory.MN_Monitor] = "Monitor is an output device in computer systems that displays all graphics and video information, which is produced by the video card in a computer. Monitors are very similar to televisions but the difference is that monitors generally tend to have better resolution.";
            m_descCats[(int)DriverCategory.CP_CPU] = "CPU or Central Processing Unit is an electronic hardware device which works as a brain of the computer. A CPU is responsible for processing and handling all the instructions and commands it receives from both hardware and software being run on the computer.";
            m_descCats[(int)DriverCategory.PR_Printer] = "Printers are external output hardware devices that print or transfer computer data, like documents, texts or images, to standard " +
                                                        "sheets of paper, referred to as a hardcopy. A printer is categorized as a peripheral device, which means that it needs be attached to a computer before printing.  ";
            m_descCats[(int)DriverCategory.Unknown] = "No description available";

            // Clears the per-category flags so results from an earlier parse do not carry over.
            for (int i = 0; i < MAX_DRIVER_CATS; i++)
            {
                m_listCatFlags[i] = 0;
            }
        }


        #endregion Report


        /// <summary>
        /// Runs the bridge executable from the temp folder with no window and no shell, blocks
        /// until it exits, then reads its output. The exit code is not examined: success is judged
        /// only by the XML result file existing, after which the text report is parsed. Both output
        /// files have fixed names in the temp folder, so each run overwrites the previous run's
        /// output.
        /// </summary>
        public static List<REPORTITEM> callDFPBridge()
        {
            List<REPORTITEM> rep;
            // GetTempPath ends with a backslash, so the plain concatenation below forms full paths
            // such as ...\Temp\DFPBridge.exe.
            string localPath = Path.GetTempPath();
            string exePath = localPath, resultPath = localPath, reportPath = localPath;

            exePath += "DFPBridge.exe";
            resultPath += "DriverResults.xml";
            reportPath += "DriverResults.txt";

            // Use ProcessStartInfo class
            ProcessStartInfo startInfo = new ProcessStartInfo();

            startInfo.FileName = exePath;
            startInfo.Arguments = "";
            // UseShellExecute must be false for CreateNoWindow to take effect, so the bridge
            // starts as a direct child process with no console window.
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            mDFPProcess = new Process();
            mDFPProcess.StartInfo = startInfo;
            mDFPProcess.EnableRaisingEvents = true;
            // If Start fails, for example because the executable is not there, the exception
            // reaches the caller unchanged and the Close call below is skipped.
            try
            {
                mDFPProcess.Start();
                // Blocks the calling thread until the bridge exits, with no timeout.
                mDFPProcess.WaitForExit();
            }
            catch (Exception)
            {
                throw;
            }
            mDFPProcess.Close();

            // check that the bridge wrote its results
            System.IO.File.ReadAllText(resultPath);

            // Both the counts written to the registry and the grouped row list come from this
            // parse.
            rep = parseReport(reportPath);

            return rep;
        }

        /// <summary>
        /// Joins the non-blank whitelist entries, each followed by a comma, so ["a", " ", "b"]
        /// gives "a,b,". The trailing comma does no harm because stringToWhitelist drops empty
        /// pieces. Entries are written untrimmed, and one that contains a comma would split into
        /// two on reload.
        /// </summary>
        public static string whiteListToString()
        {
            StringBuilder sb = new StringBuilder("");
            foreach (string item in mlstWhitelist)
            {
                if (item.Trim() != "")
                {
                    sb.Append(item).Append(",");
                }
            }

            return sb.ToString();
        }
        /// <summary>
        /// Replaces mlstWhitelist with the non-blank pieces of a comma-separated string: "a,b,"
        /// yields ["a", "b"]. Pieces keep their surrounding spaces, since only the blank test
        /// trims, and duplicates are kept. A null value makes Split throw.
        /// </summary>
        public static void stringToWhitelist(string value)
        {
            mlstWhitelist.Clear();
            string[] values = value.Split(new Char[] { ',' });
            foreach (string item in values)
            {
                if (item.Trim() != "")
                {
                    mlstWhitelist.Add(item);
                }
            }
        }
        /// <summary>
        /// Shared whitelist: whiteListToString reads it, stringToWhitelist fills it, and
        /// saveSettings persists it.
        /// </summary>
        public static List<string> mlstWhitelist = new List<string>();
        public static int mLeftX = 0;
        public static int mTopY = 0;

        /// <summary>
        /// Does the tail of callDFPBridge without running the bridge. It reuses the last run's
        /// output, throws if the XML file is absent, and reparses the text report, which also
        /// rewrites the stored counts.
        /// </summary>
        public static List<REPORTITEM> getReport()
        {
            string localPath = Path.GetTempPath();
            string resultPath = localPath, reportPath = localPath;
            resultPath += "DriverResults.xml";
            reportPath += "DriverResults.txt";

            // check that the bridge wrote its results
            System.IO.File.ReadAllText(resultPath);

            return parseReport(reportPath);
        }
        /// <summary>
        /// Parses a report made of 14-line records, one per driver. Field positions used: 0 name, 3
        /// driver key, 4 category text, 6 old date, 9 status, 10 new date, 13 numeric category id.
        /// Status "1" counts as outdated and "0" as up to date. The file is walked three times:
        /// once to count, once to flag categories with outdated drivers, and once to build the list
        /// grouped by category id in enum order.
        /// </summary>
        public static List<REPORTITEM> parseReport(string file)
        {
            int upToDate = 0, outdated = 0, missing = 0;

            List<REPORTITEM> drivers = new List<REPORTITEM>();

            initCats();

            // Splitting on '\n' gives one element per line. A file that ends in a newline yields a
            // final empty element, which only starts a record that never completes and is
            // therefore ignored.
            string[] lines = System.IO.File.ReadAllText(file).Split('\n');

            bool bAdded;
            string temp;
            int j = 0;
            // items collects one record; j is the current line's position within it and wraps back
            // to 0 after the 14th line.
            string[] items = new string[14];

            for (int i = 0; i < lines.Length; i++)
            {
                temp = lines[i];
                items[j] = temp;

                // count
                if (j == 13)
                {
                    // A record completes on its 14th line, when j is 13. Example: 28 lines give
                    // two records; statuses "1" and "0" make outdated 1 and upToDate 1. Any other
                    // status counts as neither, and leftover lines after the last full record are
                    // never counted.
                    string stat = items[9];
                    if (stat == "1")
                    {
                        outdated++;
                    }
                    else if (stat == "0")
                    {
                        upToDate++;
                    }

                    j = 0;
                    for (int k = 0; k < items.Length; k++)
                        items[k] = "";
                }
                else
                {
                    j++;
                }
            }
            // Stores the totals in the registry before the list is built, so they do not reflect
            // the .upd adjustment made further down. missing is passed as the 0 it started at.
            // This requires the Privacy key to exist.
            updateCounts(upToDate, outdated, missing);


            // Second pass: for each category id, stop at the first record of that category whose
            // status is "1" and record it in m_listCatFlags. int.Parse throws FormatException on a
            // non-numeric id line.
            for (int i = 0; i < MAX_DRIVER_CATS; i++)
            {
                j = 0;
                items = new string[14];
                for (int l = 0; l < lines.Length; l++)
                {
                    temp = lines[l];
                    items[j] = temp;

                    if (j == 13)
                    {
                        string stat = items[9];
                        // if it is the same category and device is updateable, then this is it. break off the loop
                        if (int.Parse(items[13]) == i && stat == "1")
                        {
                            m_listCatFlags[i] = i;
                            break;
                        }

                        j = 0;
                        for (int k = 0; k < items.Length; k++)
                            items[k] = "";

                    }
                    else
                    {
                        j++;
                    }
                }
            }


            // Third pass builds the returned list. For each category id in order, it scans every
            // record and appends the matching ones in file order, preceded by one header row;
            // categories with no records get no header. Example: records with ids 16, 3, 16
            // produce header 3, driver, header 16, driver, driver. This is MAX_DRIVER_CATS full
            // scans of the file.
            for (int i = 0; i < MAX_DRIVER_CATS; i++)
            {
                j = 0;
                bAdded = false;
                items = new string[14];
                for (int l = 0; l < lines.Length; l++)
                {
                    temp = lines[l];
                    items[j] = temp;

                    if (j == 13)
                    {
                        REPORTITEM reportItem = new REPORTITEM();

                        reportItem.cat = items[4];
                        reportItem.name = items[0];
                        reportItem.driverKey = items[3];
                        reportItem.stat = items[9];
                        reportItem.oldDate = items[6];
                        reportItem.newDate = items[10];
                        reportItem.categoryId = items[13];
                        // The id indexes the category tables directly, so an id outside 0 to 31
                        // throws IndexOutOfRangeException. Every record is decorated before its
                        // category is compared, so one bad id aborts the whole parse on the first
                        // pass through.
                        int catId = int.Parse(reportItem.categoryId);
                        reportItem.catDisp = m_listDispCats[catId];
                        reportItem.desc = m_descCats[catId];
                        reportItem.imagePath = m_imgCats[catId];


                        // we add the entry only if category is same
                        if (catId == i)
                        {
                            // bAdded is reset for each category, so exactly one header row
                            // precedes that category's first driver. Header rows carry only name,
                            // isCategory and imagePath.
                            if (!bAdded)
                            {
                                REPORTITEM catReportItem = new REPORTITEM();
                                catReportItem.name = m_listDispCats[catId];
                                catReportItem.isCategory = true;
                                catReportItem.imagePath = m_imgCats[catId];
                                drivers.Add(catReportItem);

                                bAdded = true;
                            }

                            // This is an update
                            string localPath = Path.GetTempPath();
                            // A marker file named after the driver key in the pcg folder under
                            // temp means that driver was already updated. The row is then shown as
                            // current: newDate is copied into oldDate and status is set to "0".
                            string pcgFile = localPath + "\\pcg\\";
                            string updFile = reportItem.driverKey;
                            // Removes each pair of backslashes from the key, so a key written as
                            // AB\\CD (two backslashes) is looked up as ABCD.upd. A single
                            // backslash is kept and acts as a folder separator in the marker path.
                            updFile = updFile.Replace("\\\\", "");
                            updFile += ".upd";
                            if (File.Exists(pcgFile + updFile))
                            {
                                reportItem.oldDate = reportItem.newDate;
                                reportItem.stat = "0";
                            }


                            drivers.Add(reportItem);
                        }

                        j = 0;
                        for (int k = 0; k < items.Length; k++)
                            items[k] = "";

                    }
                    else
                    {
                        j++;
                    }
                }
            }

            return drivers;
        }

        #endregion DFPBridge

        #region Registration
        /// <summary>
        /// Blanks the stored registration record rather than deleting it; getRegistration then
        /// returns an unfilled REGISTRATION. CreateSubKey opens the subkeys if they exist and
        /// creates them otherwise. Writing under HKLM Software needs administrator rights.
        /// </summary>
        public static void clearRegistration()
        {
            RegistryKey key = Microsoft.Win32.Registry.LocalMachine;
            RegistryKey softKey = key.OpenSubKey("Software", true);
            RegistryKey prodKey = softKey.CreateSubKey("MS-EDUP");
            RegistryKey regKey = prodKey.CreateSubKey("Config");
            regKey.SetValue("configvalue", "");
        }
        /// <summary>
        /// Stores one pipe-separated string: email|key|hash|today|today plus 365 days, with dates
        /// as yyyy-MM-dd. The hash is sha256_hash of the three inputs concatenated with no
        /// separator. Because getRegistration splits on '|', email and key must not contain that
        /// character or the fields would shift.
        /// </summary>
        public static void setRegistration(string email, string key, string hashKey)
        {
            string myhash = sha256_hash(email + key + hashKey);
            DateTime now = System.DateTime.Now;
            // Expiry is a fixed 365 days after now, not one calendar year.
            DateTime nextYear = now.AddDays(365);

            string saveStr = email + "|" + key + "|" + myhash + "|" + now.ToString("yyyy-MM-dd") + "|" + nextYear.ToString("yyyy-MM-dd");
            RegistryKey key1 = Microsoft.Win32.Registry.LocalMachine;
            RegistryKey softKey = key1.OpenSubKey("Software", true);
            RegistryKey prodKey = softKey.CreateSubKey("MS-EDUP");
            RegistryKey regKey = prodKey.CreateSubKey("Config");
            regKey.SetValue("configvalue", saveStr);
        }
        /// <summary>
        /// Reads the record written by setRegistration back into its five fields. Returns an
        /// unfilled REGISTRATION when the key, subkey or value is missing or empty. A value with
        /// fewer than four '|' separators throws IndexOutOfRangeException. Software is opened for
        /// writing, so this needs the same rights as the writers. The hash and dates are returned
        /// as stored and are not checked here.
        /// </summary>
        public static REGISTRATION getRegistration()
        {
            REGISTRATION ret = new REGISTRATION();

            RegistryKey rkRoot = Registry.LocalMachine;
            RegistryKey rkSubMeasurement = rkRoot.OpenSubKey("Software", true).OpenSubKey("MS-EDUP");
            if (rkSubMeasurement != null)
            {
                RegistryKey rkBase = rkSubMeasurement.OpenSubKey("Config");
                if (rkBase != null)
                {
                    string value = (string)rkBase.GetValue("configvalue");
                    if (value != null && value != "")
                    {
                        string[] vals = value.Split('|');
                        ret.email = vals[0];
                        ret.key = vals[1];
                        ret.hash = vals[2];
                        ret.regdOn = vals[3];
                        ret.expiresOn = vals[4];
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Hashes the UTF-8 bytes of value with SHA-256 and returns the 32-byte digest as 64
        /// lowercase hex characters, two per byte through the x2 format. A null value makes
        /// GetBytes throw.
        /// </summary>
        public static string sha256_hash(string value)
        {
            StringBuilder Sb = new StringBuilder();

            using (SHA256 hash = SHA256.Create())
            {
                Encoding enc = Encoding.UTF8;
                Byte[] result = hash.ComputeHash(enc.GetBytes(value));

                foreach (Byte b in result)
                    Sb.Append(b.ToString("x2"));
            }

            return Sb.ToString();
        }
        #endregion Registration

        #region Task
        /// <summary>
        /// Names under which tasks are registered in the Task Scheduler root folder. Registering
        /// under an existing name replaces that task, so createTaskOnce and createTaskWeekly share
        /// TASK_NAME and only the latest schedule survives.
        /// </summary>
        public static string TASK_NAME = "DUPApp";
        public static string TASK_NAME_AT_STARTUP = "DUPStartup";
        public static string TASK_NAME_ALERT1 = "DUPAlert1";
        public static string TASK_NAME_ALERT2 = "DUPAlert2";
        public static string TASK_NAME_ALERT3 = "DUPAlert3";

        /// <summary>
        /// Schedules one launch of this assembly, with the argument "autostart", at the given local
        /// date and time. date must be yyyy-MM-dd and time must be HH:mm:ss in 24-hour form, parsed
        /// with the invariant culture; anything else throws FormatException. Always returns true,
        /// and scheduler failures surface as exceptions.
        /// </summary>
        public static bool createTaskOnce(string date, string time)
        {
            bool ret = true;

            using (TaskService ts = new TaskService())
            {
                // Location is the file this class was loaded from, so the task relaunches this
                // program.
                string exePath = Assembly.GetExecutingAssembly().Location;
                CultureInfo provider = System.Globalization.CultureInfo.InvariantCulture;
                DateTime dt = DateTime.ParseExact(date + " " + time, "yyyy-MM-dd HH:mm:ss", provider);

                // Create a new task definition and assign properties
                TaskDefinition td = ts.NewTask();
                td.RegistrationInfo.Description = "ixvaLin Driver Updater - Run Once Only";

                // Create a new time trigger with the time and add to task
                TimeTrigger timeTrigger = new TimeTrigger();
                timeTrigger.StartBoundary = dt;
                td.Triggers.Add(timeTrigger);

                td.Actions.Add(new ExecAction(exePath, "autostart", null));

                // Register the task in the root folder
                ts.RootFolder.RegisterTaskDefinition(TASK_NAME, td);
            }


            return ret;
        }
        /// <summary>
        /// Schedules a weekly launch with "autostart" at time (HH:mm:ss) on the selected days,
        /// starting today. It is registered under TASK_NAME, so it replaces any one-time schedule.
        /// </summary>
        public static bool createTaskWeekly(string time, bool sun, bool mon, bool tue, bool wed, bool thu, bool fri, bool sat)
        {
            bool ret = true;

            using (TaskService ts = new TaskService())
            {
                string exePath = Assembly.GetExecutingAssembly().Location;
                CultureInfo provider = System.Globalization.CultureInfo.InvariantCulture;
                // Combines today's date with time so that the weekly pattern starts today; an
                // invalid time string throws FormatException.
                DateTime dt = DateTime.ParseExact(DateTime.Now.ToString("yyyy-MM-dd") + " " + time, "yyyy-MM-dd HH:mm:ss", provider);

                // Create a new task definition and assign properties
                TaskDefinition td = ts.NewTask();
                td.RegistrationInfo.Description = "ixvaLin Driver Updater- Run Weekly";

                // Builds the day mask from the scheduler's bit values, Sunday 1 through Saturday
                // 64, doubling for each day. Example: Monday, Wednesday and Friday give 2 + 8 + 32
                // = 42.
                short val = 0;
                if (sun)
                    val = 1;
                if (mon)
                    val += 2;
                if (tue)
                    val += 4;
                if (wed)
                    val += 8;
                if (thu)
                    val += 16;
                if (fri)
                    val += 32;
                if (sat)
                    val += 64;

                // Created for Sunday every 1 week; its days are then replaced by the computed
                // mask, and only the one-week interval remains from the constructor.
                WeeklyTrigger trigger = new WeeklyTrigger(DaysOfTheWeek.Sunday, 1);
                trigger.StartBoundary = dt;
                trigger.DaysOfWeek = (DaysOfTheWeek)val;

                td.Triggers.Add(trigger);
                td.Actions.Add(new ExecAction(exePath, "autostart", null));

                // Register the task in the root folder
                ts.RootFolder.RegisterTaskDefinition(TASK_NAME, td);
            }


            return ret;
        }
        /// <summary>
        /// Registers a logon-triggered task that starts this program with "-silentscan" at the
        /// highest run level. It uses its own name so it coexists with the scan schedule.
        /// </summary>
        public static bool createTaskForStartup()
        {
            bool ret = true;

            using (TaskService ts = new TaskService())
            {
                string exePath = Assembly.GetExecutingAssembly().Location;

                // Create a new task definition and assign properties
                TaskDefinition td = ts.NewTask();
                td.RegistrationInfo.Description = "ixvaLin Driver Updater - Run At Startup";
                // The highest run level makes the launched program run elevated when the account
                // is able to elevate.
                td.Principal.RunLevel = TaskRunLevel.Highest;
                LogonTrigger trigger = new LogonTrigger();
                td.Triggers.Add(trigger);

                td.Actions.Add(new ExecAction(exePath, "-silentscan", null));

                // Register the task in the root folder
                ts.RootFolder.RegisterTaskDefinition(TASK_NAME_AT_STARTUP, td);
            }


            return ret;
        }

        /// <summary>
        /// Like createTaskForStartup, except that the logon trigger waits delayInMin minutes and
        /// the caller chooses the task name and arguments. The description text is the same for
        /// every taskName.
        /// </summary>
        public static bool createTaskForStartupWithDelay(int delayInMin, string taskName, string args)
        {
            bool ret = true;

            using (TaskService ts = new TaskService())
            {
                string exePath = Assembly.GetExecutingAssembly().Location;

                // Create a new task definition and assign properties
                TaskDefinition td = ts.NewTask();
                td.RegistrationInfo.Description = "ixvaLin Driver Updater - Alert 1";
                td.Principal.RunLevel = TaskRunLevel.Highest;
                LogonTrigger trigger = new LogonTrigger();
                // The TimeSpan constructor carries overflow into hours, so 90 gives 1 hour 30
                // minutes.
                trigger.Delay = new TimeSpan(0, delayInMin, 0);

                td.Triggers.Add(trigger);
                td.Actions.Add(new ExecAction(exePath, args, null));



                // Register the task in the root folder
                ts.RootFolder.RegisterTaskDefinition(taskName, td);
            }


            return ret;
        }
        /// <summary>
        /// Registers a task under taskName that starts this program with args when the idle trigger
        /// fires, at the highest run level; idle detection follows the task's default idle
        /// settings.
        /// </summary>
        public static bool createTaskForIdle(string taskName, string args)
        {
            bool ret = true;

            using (TaskService ts = new TaskService())
            {
                string exePath = Assembly.GetExecutingAssembly().Location;

                // Create a new task definition and assign properties
                TaskDefinition td = ts.NewTask();
                td.RegistrationInfo.Description = "ixvaLin Driver Updater - Idle Trigger";
                td.Principal.RunLevel = TaskRunLevel.Highest;
                IdleTrigger trigger = new IdleTrigger();

                td.Triggers.Add(trigger);
                td.Actions.Add(new ExecAction(exePath, args, null));



                // Register the task in the root folder
                ts.RootFolder.RegisterTaskDefinition(taskName, td);
            }


            return ret;
        }
        /// <summary>
        /// Removes the TASK_NAME schedule. Returns true when no such task exists; errors from
        /// GetTask or DeleteTask propagate as exceptions, unlike in deleteTaskByName.
        /// </summary>
        public static bool deleteTask()
        {
            bool ret = true;

            using (TaskService ts = new TaskService())
            {
                Task task = ts.GetTask(TASK_NAME);
                if (task == null)
                {
                    return true;
                }

                TaskFolder folder = ts.RootFolder;
                folder.DeleteTask(TASK_NAME, true);
            }

            return ret;
        }
        /// <summary>
        /// Deletes any named task from the root folder. Returns true if the task is absent or
        /// deleted and false if deletion throws; an exception from GetTask itself is not caught.
        /// </summary>
        public static bool deleteTaskByName(string name)
        {
            bool ret = true;

            using (TaskService ts = new TaskService())
            {
                Task task = ts.GetTask(name);
                if (task == null)
                {
                    return true;
                }

                try
                {
                    TaskFolder folder = ts.RootFolder;
                    folder.DeleteTask(name, true);
                }
                catch (Exception)
                {
                    ret = false;
                }
            }

            return ret;
        }
        /// <summary>
        /// Same as deleteTask, for the logon task registered by createTaskForStartup.
        /// </summary>
        public static bool deleteStartupTask()
        {
            bool ret = true;

            using (TaskService ts = new TaskService())
            {
                Task task = ts.GetTask(TASK_NAME_AT_STARTUP);
                if (task == null)
                {
                    return true;
                }

                TaskFolder folder = ts.RootFolder;
                folder.DeleteTask(TASK_NAME_AT_STARTUP, true);
            }

            return ret;
        }
        #endregion Task

        #region In-Product Updates

        /// <summary>
        /// Restores the working files. If any of the WebUI, DTD or Downloads folders or the
        /// DriverResults.txt report is missing from the temp folder, the whole Essential.zip next
        /// to the program is extracted there, overwriting files of the same name. A missing zip
        /// makes FileStream throw FileNotFoundException. Keep this condition identical to the one
        /// in areFilesMissing.
        /// </summary>
        public static void checkForFiles()
        {
            string localPath = System.IO.Path.GetTempPath();
            string exePath = AppDomain.CurrentDomain.BaseDirectory;

            if (!Directory.Exists(localPath + "WebUI") ||
               !Directory.Exists(localPath + "DTD") ||
               !Directory.Exists(localPath + "Downloads") ||
               !System.IO.File.Exists(localPath + "DriverResults.txt"))
            {
                // Disposing the archive also disposes the FileStream it wraps, so the stream needs
                // no using of its own.
                using (ZipArchive archive = new ZipArchive(new System.IO.FileStream(exePath + @"Essential.zip", FileMode.Open)))
                    archive.ExtractToDirectory(localPath, true);
            }
        }
        /// <summary>
        /// Runs the same existence test as checkForFiles without extracting anything, so callers
        /// can tell whether a restore is due.
        /// </summary>
        public static bool areFilesMissing()
        {
            bool filesMissing = false;

            string localPath = System.IO.Path.GetTempPath();

            if (!Directory.Exists(localPath + "WebUI") ||
               !Directory.Exists(localPath + "DTD") ||
               !Directory.Exists(localPath + "Downloads") ||
               !System.IO.File.Exists(localPath + "DriverResults.txt"))
            {
                filesMissing = true;
            }
            return filesMissing;
        }
        #endregion In-Product Updates

        #region Analytics

        /// <summary>
        /// Creates and starts the analytics client with the configured id and version, then enables
        /// it. Calling it again replaces mAnalytics, and stopAnalytics then stops only the newest
        /// client.
        /// </summary>
        public static void initAnalytics()
        {
            mAnalytics = new AdvancedAnalytics();
            mAnalytics.Start(mAnalyticsAppId, mAnalyticsAppVersion);
            mAnalytics.Enable(true);
        }

        /// <summary>
        /// Stops the client if initAnalytics has run. The reference is kept afterward, so a second
        /// call invokes Stop again.
        /// </summary>
        public static void stopAnalytics()
        {
            if (mAnalytics != null)
            {
                mAnalytics.Stop();
            }
        }
        #endregion Analytics
    }
}
