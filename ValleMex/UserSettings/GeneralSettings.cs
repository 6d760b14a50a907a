/*
 * Holds the program's shared general settings as one lazily built instance whose constructor
 * creates each persistent field in a fixed order. Most keys live in group "GeneralSettings", but
 * RegistrationKey reads key "LicenseKey" in "LicenseInformation". parseJSON updates only Language
 * and RunApplicationAtStartupAndStartScan, and ApplyRegisteredUserSettings stamps RegistrationDate
 * with the current time.
 */
using System;
using ValleMex.Settings;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ValleMex.UserSettings
{
    public class GeneralSettings
    {
        public PersistentBool MinimizeToTrayOnClose;
        public PersistentBool RunApplicationAtStartupAndStartScan;
        public PersistentBool MinimizeToTrayOnStartup;
        public PersistentBool StartScanWhenApplicationLaunches;
        public PersistentValue Language;
        public PersistentBool FirstScanCompleted;
        public PersistentBool FirstLaunchAfterInstall;
        public PersistentValue RegistrationDate;
        public PersistentValue LastAutoPopupTime;
        public PersistentValue UUID;
        public PersistentBool FirstScanStartAfterInstall;
        public PersistentValue DismissedDrivers;
        public PersistentValue ClickID;
        public PersistentValue SubSource;
        public PersistentValue RegistrationKey;
        public PersistentBool ShowActivateLightbox;
        public PersistentBool ShowRegistrationCart;
        public PersistentValue BuildDate;
        private static GeneralSettings _this;

        private GeneralSettings()
        {
            MinimizeToTrayOnClose                   = new PersistentBool("MinimizeToTrayOnClose", "GeneralSettings", true );
            RunApplicationAtStartupAndStartScan     = new PersistentBool("RunApplicationAtStartupAndStartScan", "GeneralSettings", false);
            MinimizeToTrayOnStartup                 = new PersistentBool("MinimizeToTrayOnStartup", "GeneralSettings", true);
            StartScanWhenApplicationLaunches        = new PersistentBool("StartScanWhenApplicationLaunches", "GeneralSettings", true);
            Language                                = new PersistentValue("Language", "GeneralSettings");

            // Only an exact empty string is replaced by "en"; a null value passes through
            // unchanged.
            if (Language.Value == "")
                Language.Value = "en";

            FirstScanCompleted = new PersistentBool("FirstScanCompleted", "GeneralSettings", false);
            FirstLaunchAfterInstall = new PersistentBool("FirstLaunchAfterInstall", "GeneralSettings", true);
            RegistrationDate = new PersistentValue("RegistrationDate", "GeneralSettings");
            LastAutoPopupTime = new PersistentValue("LastAutoPopupTime", "GeneralSettings");
            UUID = new PersistentValue("UUID", "GeneralSettings");
            FirstScanStartAfterInstall = new PersistentBool("FirstScanStartAfterInstall", "GeneralSettings", true);
            DismissedDrivers = new PersistentValue("DismissedDrivers", "GeneralSettings");
            ClickID = new PersistentValue("ClickID", "GeneralSettings");
            SubSource = new PersistentValue("SubSource", "GeneralSettings");
            // The field name differs from the stored key and group, so renaming the field does not
            // change which stored value it reads.
            RegistrationKey = new PersistentValue("LicenseKey", "LicenseInformation");
            ShowActivateLightbox = new PersistentBool("ShowActivateLightbox", "GeneralSettings", false);
            ShowRegistrationCart = new PersistentBool("ShowRegistrationCart", "GeneralSettings", true);
            // The format "yyyy MMMM dd" writes the full month name in the current culture, so the
            // text depends on the machine's language settings.
            BuildDate = new PersistentValue("BuildDate", "GeneralSettings", DateTime.Now.ToString("yyyy MMMM dd"));
        }

        public static GeneralSettings GetInstance()
        {
            // The first call runs the constructor and so loads every setting; later calls return
            // the same object.
            return _this ?? (_this = new GeneralSettings());
        }

        public void parseJSON(string json)
        {
            JObject j = (JObject)JsonConvert.DeserializeObject(json);
            // Trim drops surrounding spaces, so " fr " is stored as "fr"; a missing key makes
            // ToString throw NullReferenceException.
            Language.Value = j["Language"].ToString().Trim();
            // Any other settings present in the JSON are ignored here.
            RunApplicationAtStartupAndStartScan.Value = (bool)j["RunApplicationAtStartupAndStartScan"];
        }

        public static void ApplyRegisteredUserSettings()
        {
            // ToString() without a format uses the current culture's short date and long time
            // pattern, so the stored text varies between machines.
            GetInstance().RegistrationDate.Value = DateTime.Now.ToString();
        }
    }
}
