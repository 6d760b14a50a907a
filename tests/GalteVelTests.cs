/*
 * Exercises the desktop front end: its forms, the registry-backed settings and registration kept
 * by Common, and the reading of the report the bridge writes. Every test starts from the same
 * machine data, a private folder for scheduled-task files named by TASKS_DIR, no stored
 * registration and an empty in-memory whitelist, and Dispose removes the registration again. Forms
 * are driven through controls found by name, and registrations are written straight into the
 * registry so each licence state can be set up directly. One scan runs in a separate application
 * domain so the program sees a base folder shaped like an installed executable's.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DFPBridge;
using GalteVel;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class GalteVelTests : IDisposable
    {
        static readonly string temp = Path.GetTempPath();
        /// <summary>
        /// A new GUID per test instance keeps each test's task files apart, so the empty-folder
        /// check sees only what that test's settings produced.
        /// </summary>
        readonly string tasks = Path.Combine(temp, "tasks" + Guid.NewGuid().ToString("N"));

        public GalteVelTests()
        {
            BridgeTests.UseTestMachine();
            Environment.SetEnvironmentVariable("TASKS_DIR", tasks);
            Common.clearRegistration();
            Common.mlstWhitelist.Clear();
        }

        public void Dispose()
        {
            Common.clearRegistration();
        }

        static T find<T>(Control form, string name) where T : Control
        {
            // Controls.Find with true searches nested containers; Single throws unless exactly one
            // control has the name.
            return (T)form.Controls.Find(name, true).Single();
        }

        static string upgradeTitleAfterInit()
        {
            // An empty argument string starts the form normally, and init sets the upgrade label
            // from the stored registration.
            using (frmMain main = new frmMain(""))
            {
                main.init();
                return find<Label>(main, "lblUpgrade").Text;
            }
        }

        static void storeRegistration(string expiresOn)
        {
            // Opening Software with true makes it writable, which needs write access to
            // HKEY_LOCAL_MACHINE. The value is pipe-separated: email, key, hash, registration date
            // and expiry; only the expiry varies here, and the About dialog shows the first,
            // fourth and fifth fields.
            Registry.LocalMachine.OpenSubKey("Software", true).CreateSubKey("MS-EDUP").CreateSubKey("Config")
                .SetValue("configvalue", "user@example.com|TEST|hash|2020-01-01|" + expiresOn);
        }

        static void writeReport(params string[][] devices)
        {
            // Each array gives name, driver key, status, old date, new date and category;
            // BridgeClass.toLines turns one device into its report lines, so the file has the
            // layout the bridge writes.
            File.WriteAllText(temp + "DriverResults.txt", string.Concat(devices.Select(d => new BridgeClass
            {
                deviceName = d[0], driverKey = d[1], status = d[2], date = d[3], newDriverDate = d[4], category = d[5]
            }.toLines())));
        }

        [Fact]
        public void StartUpShowsTheRegistrationStateAndAnExpiredOneClearsTheWhitelist()
        {
            Assert.Equal("Upgrade Benefits", upgradeTitleAfterInit());

            // An expiry of tomorrow counts as a current registration.
            storeRegistration(DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"));
            Assert.Equal("Renrerix Driver Updater Got You Covered", upgradeTitleAfterInit());

            Common.mlstWhitelist.Add("oem1.inf");
            Common.saveSettings(Common.getSettings());
            Common.mlstWhitelist.Clear();
            // An expiry of yesterday must bring back the unregistered title and leave no saved
            // whitelist.
            storeRegistration(DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"));
            Assert.Equal("Upgrade Benefits", upgradeTitleAfterInit());
            Assert.Equal("", Common.getSettings().whitelist);
        }

        [Fact]
        public void SettingsCountsScanDateAndBroadcastIdSurviveInTheRegistry()
        {
            SETTINGS settings = Common.getSettings();
            settings.scheduleType = Common.SCHEDULE_WEEKLY;
            settings.weekTime = "08:15:00";
            settings.tue = "1";
            // Empty entries are dropped and each kept entry is followed by a comma, so
            // a.inf,,b.inf, reads back as a.inf,b.inf,.
            Common.stringToWhitelist("a.inf,,b.inf,");
            // saveSettings also stores the in-memory whitelist, which the start-up test relies on
            // as well.
            Common.saveSettings(settings);
            // The arguments are the up-to-date, out-of-date and missing counts, in that order, as
            // the read-back shows.
            Common.updateCounts(3, 2, 1);
            // The last-scan date is stored as the given string and read back unchanged.
            Common.updateLastScanDate("2027-01-02 10:00");
            Common.updateBroadcastId("b-17");

            SETTINGS stored = Common.getSettings();
            Assert.Equal(new[] { Common.SCHEDULE_WEEKLY, "08:15:00", "1", "a.inf,b.inf," },
                new[] { stored.scheduleType, stored.weekTime, stored.tue, stored.whitelist });
            SCANCOUNT counts = Common.getScanCounts();
            Assert.Equal(new[] { 3, 2, 1 }, new[] { counts.uptoDate, counts.outOfDate, counts.missing });
            Assert.Equal("2027-01-02 10:00", Common.getLastScanDate());
            Assert.Equal("b-17", Common.getLastBroadcastId());
        }

        [Fact]
        public void TheBridgesReportIsReadBackByCategoryAndCounted()
        {
            writeReport(new[] { "Wifi", "oem1.inf", "1", "20210101", "20220101", "16" },
                        new[] { "Screen", "oem2.inf", "1", "20190101", "20230815", "3" },
                        new[] { "Audio", "oem3.inf", "0", "20220101", "20210305", "16" });

            // parseReport groups the devices by category, puts a header item with isCategory set
            // before each group, and stores counts from the statuses as a side effect.
            List<REPORTITEM> report = Common.parseReport(temp + "DriverResults.txt");

            // The Display Adapters group (category 3) comes first although its device was written
            // second; within Network Drivers (category 16) the devices keep file order.
            Assert.Equal(new[] { "Display Adapters", "Screen", "Network Drivers", "Wifi", "Audio" }, report.Select(r => r.name));
            Assert.True(report[0].isCategory);
            // Each device item carries its key, status, both dates and the image of its category.
            Assert.Equal(new[] { "oem2.inf", "1", "20190101", "20230815", "Display-adapters.bmp" },
                new[] { report[1].driverKey, report[1].stat, report[1].oldDate, report[1].newDate, report[1].imagePath });
            SCANCOUNT counts = Common.getScanCounts();
            // Status 1 on two devices and 0 on one gives one up-to-date, two out-of-date and none
            // missing.
            Assert.Equal(new[] { 1, 2, 0 }, new[] { counts.uptoDate, counts.outOfDate, counts.missing });
        }

        /// <summary>
        /// Static because AppDomain.DoCallBack runs it inside the other domain; the main form is
        /// disposed once the scan task ends.
        /// </summary>
        static void scanFromTheScanWindow()
        {
            using (frmMain main = new frmMain(""))
            {
                frmScanning scan = new frmScanning();
                scan.setMainForm(main);
                scan.init();
                // Application.DoEvents keeps this thread's message queue moving while waiting, so
                // work the scan posts back to the forms can run.
                System.Threading.Tasks.Task running = scan.runScan();
                while (!running.IsCompleted) Application.DoEvents();
            }
        }

        [Fact]
        public void ScanningRunsTheBridgeAndStoresItsCountsAndDate()
        {
            // The WebUI folder and DFPBridge.exe are removed and the counts zeroed, so their
            // presence and values afterwards can only come from this scan.
            if (Directory.Exists(temp + "WebUI")) Directory.Delete(temp + "WebUI", true);
            File.Delete(temp + "DFPBridge.exe");
            Common.updateCounts(0, 0, 0);

            // The program finds its Essential.zip through its base folder, which it expects to
            // end in a separator as an exe's does.
            AppDomain program = AppDomain.CreateDomain("program", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + Path.DirectorySeparatorChar,
                ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile
            });
            // The scan runs inside the new domain, whose configuration file is copied from this
            // one; unloading releases everything the program loaded there.
            program.DoCallBack(scanFromTheScanWindow);
            AppDomain.Unload(program);

            // The scan puts the bridge executable into the temp folder.
            Assert.True(File.Exists(temp + "DFPBridge.exe"));
            SCANCOUNT counts = Common.getScanCounts();
            Assert.Equal(new[] { 1, 2, 0 }, new[] { counts.uptoDate, counts.outOfDate, counts.missing });
            // The stored last-scan date starts with today's date in yyyy-MM-dd form.
            Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), Common.getLastScanDate());
        }

        [Fact]
        public void RegisteringWithARefusedKeyStoresNoRegistration()
        {
            dlgRegister dialog = new dlgRegister();

            // register takes the email first and the key second, the reverse of
            // License.verifyLicense; an email without an at sign is refused.
            Assert.Equal("Email looks invalid.", dialog.register("user", "ABCD-1234-EFGH"));
            Assert.Equal("Invalid registration key entered.", dialog.register("user@example.com", "ABCD-1234-EFGH"));
            // A refused key leaves no stored registration, so its hash reads back null.
            Assert.Null(Common.getRegistration().hash);
        }

        [Fact]
        public void TheSecondAlertListsTheOutdatedDriversOfTheReport()
        {
            writeReport(new[] { "Wifi", "oem1.inf", "1", "20210101", "20220101", "16" },
                        new[] { "Audio", "oem3.inf", "0", "20220101", "20210305", "21" });
            using (frmMain main = new frmMain(""))
            using (dlgAlert2 alert = new dlgAlert2())
            {
                // Only the Wifi device, status 1, is listed: Audio has status 0 and the category
                // header item is not a driver.
                alert.init(main, 1, Common.parseReport(temp + "DriverResults.txt"));

                Assert.Equal(new object[] { "Wifi" }, find<ListBox>(alert, "lstDrivers").Items.Cast<object>());
            }
        }

        [Fact]
        public void SavedSettingsStayAndLeaveExactlyTheTasksTheyNeed()
        {
            using (frmMain main = new frmMain(""))
            {
                frmSettings form = new frmSettings();
                form.setMainForm(main);
                find<CheckBox>(form, "chkUnplugged").Checked = true;
                find<RadioButton>(form, "rdoOnce").Checked = true;
                find<DateTimePicker>(form, "dtpDate").Value = new DateTime(2027, 3, 4);
                find<CheckBox>(form, "chkMinimizeOnClose").Checked = false;
                find<CheckBox>(form, "chkRunAtStartup").Checked = true;
                // Flags are stored as 1 or 0, the date as yyyy-MM-dd, and each scheduled action
                // gets its own task file in the TASKS_DIR folder.
                form.saveSettings();

                SETTINGS stored = Common.getSettings();
                Assert.Equal(new[] { "1", Common.SCHEDULE_ONCE, "2027-03-04", "0", "1" },
                    new[] { stored.unplugged, stored.scheduleType, stored.scanDate, stored.minimizeOnClose, stored.runAtStartup });
                // DUPApp.xml holds the one-time scan, whose trigger has the chosen date followed
                // by T, and DUPStartup.xml the start-up entry.
                Assert.Equal(new[] { "DUPApp.xml", "DUPStartup.xml" }, Directory.GetFiles(tasks).Select(Path.GetFileName).OrderBy(f => f));
                Assert.Contains("2027-03-04T", File.ReadAllText(Path.Combine(tasks, "DUPApp.xml")));

                frmSettings again = new frmSettings();
                again.setMainForm(main);
                // A new form shows the stored schedule, so the once option comes back checked.
                Assert.True(find<RadioButton>(again, "rdoOnce").Checked);
                find<RadioButton>(again, "rdoNone").Checked = true;
                find<CheckBox>(again, "chkRunAtStartup").Checked = false;
                // With no schedule and no start-up entry, saving deletes both task files.
                again.saveSettings();

                Assert.Empty(Directory.GetFiles(tasks));
            }
        }

        [Fact]
        public void AboutShowsTheRegistration()
        {
            using (frmAbout about = new frmAbout())
            {
                Assert.Equal("Unregistered version", find<Label>(about, "lblRegistration").Text);
                // The version label is built from Common.APP_VERSION.
                Assert.Equal("Version " + Common.APP_VERSION, find<Label>(about, "lblVersion").Text);
            }

            storeRegistration("2099-01-01");
            using (frmAbout about = new frmAbout())
            {
                // A registration shows as three lines joined with Environment.NewLine, taken from
                // the stored email, registration date and expiry.
                Assert.Equal("Registered to: user@example.com" + Environment.NewLine + "Registered on: 2020-01-01"
                    + Environment.NewLine + "Expires on: 2099-01-01", find<Label>(about, "lblRegistration").Text);
            }
        }

        [Fact]
        public void UnregStartClearsTheRegistrationAndWhitelist()
        {
            storeRegistration("2099-01-01");
            Common.mlstWhitelist.Add("oem1.inf");
            Common.saveSettings(Common.getSettings());

            // With -unreg the form clears the stored registration and whitelist once shown;
            // DoEvents lets its start-up handlers run before it is hidden and disposed.
            using (frmMain main = new frmMain("-unreg"))
            {
                main.Show();
                Application.DoEvents();
                main.Hide();
            }

            Assert.Null(Common.getRegistration().hash);
            Assert.Equal("", Common.getSettings().whitelist);
        }
    }
}
