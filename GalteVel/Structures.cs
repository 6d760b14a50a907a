namespace GalteVel
{
    public class SYSTEMINFO
    {
        public string osName;
        public string osArch;
        public string osServicePack;
        public string totalRAM;
        public string cpuName;
        public string machineName;
    }

    public class SCANCOUNT
    {
        public int missing;
        public int outOfDate;
        public int uptoDate;
    }

    /// <summary>
    /// Every value is a string as kept in the registry; flags are "1" or "0".
    /// </summary>
    public class SETTINGS
    {
        public string systemDevices;
        public string unplugged;
        public string onlyManu;
        public string scheduleType;
        public string scanDate;
        public string scanTime;
        public string mon;
        public string tue;
        public string wed;
        public string thu;
        public string fri;
        public string sat;
        public string sun;
        public string weekTime;
        public string minimizeOnClose;
        public string runAtStartup;
        public string whitelist;
    }

    /// <summary>
    /// One line of the driver list: a device, or with isCategory the heading of its category.
    /// </summary>
    public class REPORTITEM
    {
        public string cat;
        public string name;
        public string driverKey;
        public string stat;
        public string oldDate;
        public string newDate;
        public string categoryId;
        public string catDisp;
        public string desc;
        public string imagePath;
        public bool isCategory;
    }

    public class REGISTRATION
    {
        public string email;
        public string key;
        public string hash;
        public string regdOn;
        public string expiresOn;
    }
}
