/*
 * Collects the fixed web addresses the program reports to or opens, each kept as a private
 * constant and read through a static property of matching purpose. Callers go through the property
 * names, so changing an address touches only its constant. BuildVersion is the one computed value,
 * filled by a static initializer from the running assembly's version.
 */
using System.Reflection;

namespace ValleMex.Trackers
{
    /// <summary>
    /// Every member is a constant or static, so an instance of the struct would carry no data of
    /// its own.
    /// </summary>
    public struct Links
    {
        /// <summary>
        /// Public constants are copied into the code of any assembly that reads them at compile
        /// time, so changing these three requires rebuilding those assemblies too.
        /// </summary>
        public const string AffiliateId = "${AffiliateId}";
        public const string JenkinsBuildNumber = "-";
        public const string BaseLogUrl = "http://tracking-dev.example";

        /// <summary>
        /// The private constants below are reachable only through the static properties further
        /// down, and each of those properties returns exactly one constant.
        /// </summary>
        private const string Register = "https://product-site.example/order";
        private const string Download = "http://tracking-dev.example/download";
        private const string ProductPage = "http://tracking-dev.example/product";
        private const string SupportPage = "http://tracking-dev.example/support";
        private const string LogUrl = "http://tracking-dev.example/log";
        private const string ReportUrl = "http://tracking-dev.example/report";

        private const string ScanStart = "http://tracking-dev.example/scanstart";
        private const string ScanCompleted = "http://tracking-dev.example/scancomplete";
        private const string Repair = "http://tracking-dev.example/repair";
        private const string Quit = "http://tracking-dev.example/quit";
        private const string IncompleteScan = "http://tracking-dev.example/incompletescan";
        private const string Details = "http://tracking-dev.example/details";
        private const string FirstScanLaunch = "http://tracking-dev.example/firstscan";
        private const string RegComplete = "http://tracking-dev.example/regcomplete";
        private const string MicrosoftUrl = "http://tracking-dev.example/microsoft";
        private const string EulaUrl = "https://product-site.example/eula";
        private const string UninstallUrl = "https://product-site.example/uninstall";
        private const string PrivacyUrl = "https://product-site.example/privacy-policy";
        private const string BugReport = "http://tracking-dev.example/bugreport";
        private const string ToasterDisplay = "http://tracking-dev.example/toasterdisplay";
        private const string ToasterClick = "http://tracking-dev.example/toasterclick";
        private const string ToasterDismiss = "http://tracking-dev.example/toasterdismiss";
        private const string McAfeeUrl = "http://tracking-dev.example/mcafee";
        private const string OptimizerDeleteBtnClick = "http://tracking-dev.example/optdelete";
        private const string OptimizerOneClickSpeedUpBtnClick = "http://tracking-dev.example/optspeed";


        /// <summary>
        /// Expression-bodied properties are evaluated on every read, but since each only returns a
        /// constant, every read yields the same string.
        /// </summary>
        public static string RegisterTracker => Register;


        public static string DownloadTracker => Download;


        public static string ProductPageTracker => ProductPage;


        public static string SupportPageTracker => SupportPage;


        public static string BugReportPageTracker => BugReport;


        public static string LogUrlTracker => LogUrl;


        public static string ReportUrlTracker => ReportUrl;


        public static string ScanStartTracker => ScanStart;


        public static string RepairTracker => Repair;


        public static string QuitTracker => Quit;


        public static string ScanCompletedTracker => ScanCompleted;


        public static string IncompleteScanTracker => IncompleteScan;


        public static string DetailsTracker => Details;


        public static string FirstScanLaunchTracker => FirstScanLaunch;


        public static string RegCompletedTracker => RegComplete;


        public static string MicrosoftLink => MicrosoftUrl;


        public static string EulaLink => EulaUrl;


        public static string PrivacyLink => PrivacyUrl;

        public static string UninstallLink => UninstallUrl;


        public static string ToasterDisplayTracker => ToasterDisplay;


        public static string ToasterClickTracker => ToasterClick;


        public static string ToasterDismissTracker => ToasterDismiss;


        public static string McAfeeLink => McAfeeUrl;


        public static string OptimizerDeleteBtnClickTracker => OptimizerDeleteBtnClick;


        public static string OptimizerOneClickSpeedUpBtnClickTracker => OptimizerOneClickSpeedUpBtnClick;

        public static string BuildVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
    }
}
