/*
 * Tests the shared library: licensing against the local licence service, registry-backed
 * persistent values and the settings singletons built on them, path helpers and file search, drive
 * and exclusion checks, and the translation of web UI templates. Parallel runs are turned off for
 * the whole assembly because the tests share the registry, environment variables, the current
 * directory, Console output and static singletons.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using ValleMex.Language;
using ValleMex.Licensing;
using ValleMex.Settings;
using ValleMex.UserSettings;
using ValleMex.Utils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class LicenseTests
    {
        /// <summary>
        /// Asks the licence service for its install count and takes the digits of the quoted Count
        /// field; if the field is missing, the empty group makes int.Parse throw.
        /// </summary>
        static int installCount()
        {
            string answer = new WebClient().DownloadString("http://127.0.0.1:8765/api/MacOptimizer/InstallCount");
            return int.Parse(Regex.Match(answer, "\"Count\":\"(\\d+)\"").Groups[1].Value);
        }

        [Fact]
        public void FirstInstallIsCountedOnceByTheLicenceService()
        {
            // License is a singleton, so all three tests act on the same instance.
            License license = License.GetInstance();
            // OpenSubKey with true opens the key for writing and returns null if it does not
            // exist; deleting the done value, with false so a missing value is no error, makes the
            // next update a first install.
            Registry.LocalMachine.OpenSubKey("Software\\DFP\\1.0", true).DeleteValue("done", false);
            int before = installCount();

            // Called twice, the count must still rise by one only.
            license.updateInstallCount();
            license.updateInstallCount();

            Assert.Equal(before + 1, installCount());
        }

        [Fact]
        public void VerifyLicenseRefusesBadInputAndKeysTheServiceDoesNotKnow()
        {
            License license = License.GetInstance();

            // verifyLicense takes the key first and the email second; a bad email, a blank key and
            // a key the service does not know each give their own message.
            Assert.Equal("Email looks invalid.", license.verifyLicense("ABCD-1234-EFGH", "user.example.com"));
            Assert.Equal("No serial key has been entered.", license.verifyLicense("  ", "user@example.com"));
            Assert.Equal("Invalid registration key entered.", license.verifyLicense("ABCD-1234-EFGH", "user@example.com"));
            // A refused key also leaves the licence status Invalid.
            Assert.Equal(LicenseStatus.Invalid, license.Status);
        }

        [Fact]
        public void ValidateWithAnUnknownKeyLeavesTheLicenceInvalidAndInvalidateKeepsTheKey()
        {
            License license = License.GetInstance();

            // An unknown key leaves the licence invalid and its type at FreeTrial.
            license.Validate("UNKNOWN-KEY-00", false);
            Assert.Equal(LicenseStatus.Invalid, license.Status);
            Assert.Equal(LicenseType.FreeTrial, license.Type);

            // Invalidate still keeps the given key, both on the licence and in the general
            // settings' RegistrationKey.
            license.Invalidate("UNKNOWN-KEY-01");
            Assert.Equal(LicenseStatus.Invalid, license.Status);
            Assert.Equal("UNKNOWN-KEY-01", license.Value);
            Assert.Equal("UNKNOWN-KEY-01", GeneralSettings.GetInstance().RegistrationKey.Value);
        }
    }

    public class PersistentSettingsTests
    {
        /// <summary>
        /// A fresh group name per test instance keeps values from other tests and earlier runs out
        /// of these checks.
        /// </summary>
        readonly string group = "Tests" + Guid.NewGuid().ToString("N");

        [Fact]
        public void ValuesSurviveANewInstance()
        {
            // Each value is written through one instance and read through a new one, so it must
            // come from the store, not the object.
            new PersistentBool("Flag", group, true).Value = false;
            new PersistentInt("Count", group).Value = 42;
            new PersistentValue("Name", group).Value = "driver";

            Assert.False(new PersistentBool("Flag", group, true).Value);
            Assert.Equal(42, new PersistentInt("Count", group).Value);
            Assert.Equal("driver", new PersistentValue("Name", group).Value);
        }

        [Fact]
        public void UnsetOrUnreadableValuesFallBackToTheirDefaultsAndSaveThem()
        {
            // A string that does not parse as a boolean is stored under Flag first.
            new PersistentValue("Flag", group).Value = "yes";

            // The unreadable value gives way to the default, which is written back in its ToString
            // form, False.
            Assert.False(new PersistentBool("Flag", group, false).Value);
            Assert.Equal("False", new PersistentValue("Flag", group).Value);
            // An unset integer reads as 0 and is saved as 0; an unset value with no default reads
            // as empty.
            Assert.Equal(0, new PersistentInt("Count", group).Value);
            Assert.Equal("0", new PersistentValue("Count", group).Value);
            Assert.Equal("", new PersistentValue("Unset", group).Value);
            // A default applies only while the value is unset: the first read saves first, so the
            // later default second is ignored.
            Assert.Equal("first", new PersistentValue("Kept", group, "first").Value);
            Assert.Equal("first", new PersistentValue("Kept", group, "second").Value);
        }

        [Fact]
        public void UserSettingsParseAndSerialiseTheirStoredValues()
        {
            ScanAreas areas = ScanAreas.GetInstance();
            // parseJSON takes plain values; the doubled escapes make the JSON string hold a single
            // backslash in the folder path.
            areas.parseJSON("{\"IncludeSystemDevices\":false,\"IncludeUnplugged\":true,\"IncludeBrandedDriversOnly\":false,\"DownloadFolder\":\"D:\\\\Drivers\"}");
            // toJSON wraps each setting in an object with a Value property, and each setting is
            // stored under its own name in the ScanAreas group.
            JObject json = JObject.Parse(areas.toJSON());
            Assert.False((bool)json["IncludeSystemDevices"]["Value"]);
            Assert.Equal("D:\\Drivers", (string)json["DownloadFolder"]["Value"]);
            Assert.False(new PersistentBool("IncludeSystemDevices", "ScanAreas").Value);

            GeneralSettings general = GeneralSettings.GetInstance();
            // Surrounding spaces are trimmed from the language before it is stored.
            general.parseJSON("{\"Language\":\" de \",\"RunApplicationAtStartupAndStartScan\":true}");
            Assert.Equal("de", new PersistentValue("Language", "GeneralSettings").Value);

            ScheduleType.GetInstance().parseJSON("{\"Id\":\"option2\"}");
            Assert.Equal("option2", (string)JObject.Parse(ScheduleType.GetInstance().toJSON())["Id"]["Value"]);

            DateAndTime.GetInstance().parseJSON("{\"Date\":\"01/02/2027\",\"Time\":\"03:30\"}");
            Assert.Equal("03:30", new PersistentValue("Time", "DateAndTime").Value);
            // DateAndTime needs both Date and Time; without Time, parsing throws
            // NullReferenceException.
            Assert.Throws<NullReferenceException>(() => DateAndTime.GetInstance().parseJSON("{\"Date\":\"01/02/2027\"}"));
        }

        [Fact]
        public void DaysOfTheWeekSetMatchesExactDayNamesOnly()
        {
            DaysOfTheWeek days = DaysOfTheWeek.GetInstance();
            days.Set("Wednesday", true);

            // Set matches day names exactly, so after clearing Wednesday the lowercase call
            // changes nothing.
            days.Set("Wednesday", false);
            days.Set("wednesday", true);

            // The day is checked in the object, in the store and in the toJSON output.
            Assert.False(days.Wednesday.Value);
            Assert.False(new PersistentBool("Wednesday", "DaysOfTheWeek").Value);
            Assert.False((bool)JObject.Parse(days.toJSON())["Wednesday"]["Value"]);

            // parseJSON sets every day from its own field.
            days.parseJSON("{\"Monday\":true,\"Tuesday\":true,\"Wednesday\":true,\"Thursday\":true,\"Friday\":true,\"Saturday\":false,\"Sunday\":false}");
            Assert.True(days.Wednesday.Value);
            Assert.False(days.Sunday.Value);
        }
    }

    public class FileHelperTests
    {
        static FileHelperTests()
        {
            // Every Windows machine names its Windows folder; FileSearcher's default roots use it.
            if (Environment.GetEnvironmentVariable("windir") == null)
                Environment.SetEnvironmentVariable("windir", "C:\\Windows");
        }

        [Fact]
        public void PathsAreExtractedFromCommandLines()
        {
            string path, args;
            // A quoted path ends at its closing quote, and the rest, without the separating space,
            // becomes the arguments.
            FileUtils.ExtractFileNameAndArguments("\"C:\\Program Files\\App\\app.exe\" /run", out path, out args);
            Assert.Equal("C:\\Program Files\\App\\app.exe", path);
            Assert.Equal("/run", args);

            // Without quotes the path still runs past the space inside the folder name and ends
            // after .exe, dropping -x.
            Assert.Equal("C:\\a b\\c.exe", FileUtils.ExtractPath("C:\\a b\\c.exe -x"));
            // Only the program is kept from a command line; a braced identifier comes back
            // unchanged and an empty string gives null.
            Assert.Equal("rundll32.exe", FileUtils.GetCorrectPath("rundll32.exe shell32.dll,Control_RunDLL"));
            Assert.Equal("{1234-5678}", FileUtils.GetCorrectPath("{1234-5678}"));
            Assert.Null(FileUtils.GetCorrectPath(""));
        }

        [Fact]
        public void ArgumentsAreCutAtTheSecondDriveOrTheFirstSpace()
        {
            // With no drive the string is cut at the first space; with a drive it is cut only
            // before a second drive, so /x stays, and outer spaces are trimmed.
            Assert.Equal("app.exe", FileUtils.RemoveFilePathArguments("app.exe C:\\x"));
            Assert.Equal("C:\\a.exe", FileUtils.RemoveFilePathArguments("C:\\a.exe D:\\b"));
            Assert.Equal("C:\\a.exe /x", FileUtils.RemoveFilePathArguments("  C:\\a.exe /x "));
        }

        [Fact]
        public void AbsolutePathsAndCombinations()
        {
            // Quotes are removed and forward slashes accepted; a UNC path and a bare file name are
            // not absolute.
            Assert.True(FileUtils.IsAbsolutePath("\"C:/x/y.exe\""));
            Assert.False(FileUtils.IsAbsolutePath("\\\\server\\share\\y.exe"));
            Assert.False(FileUtils.IsAbsolutePath("y.exe"));

            // The first path already ends in the second part, compared without case, so it comes
            // back unchanged.
            Assert.Equal("C:\\a\\b", FileUtils.PathCombine("C:\\a\\b", "B"));
            // The trailing comma and index are dropped, and a null second part adds nothing.
            Assert.Equal("C:\\x\\a.dll", FileUtils.PathCombine("C:\\x\\a.dll,-5", null));
            // Quotes around the folder are removed before combining, and an empty folder gives
            // null.
            Assert.Equal(Path.Combine("C:\\a", "b.exe"), FileUtils.PathCombine("\"C:\\a\"", "b.exe"));
            Assert.Null(FileUtils.PathCombine("", "b.exe"));
        }

        [Fact]
        public void FilesAreFoundOnDiskWithWindowsStylePaths()
        {
            string root = Path.Combine(Path.GetTempPath(), "search" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "sub", "deeper"));
            File.WriteAllText(Path.Combine(root, "sub", "deeper", "tool.exe"), "");

            // The path is given with backslashes, as a Windows path is written, whatever separator
            // the host uses.
            Assert.True(FileUtils.FileExists(Path.Combine(root, "sub", "deeper", "tool.exe").Replace('/', '\\')));
            Assert.False(FileUtils.FileExists(Path.Combine(root, "missing.exe")));
            // With true the search enters subfolders and returns full paths; a name that is not
            // there gives an empty result.
            Assert.Equal(new[] { Path.Combine(root, "sub", "deeper", "tool.exe") }, FileSearcher.SearchFiles(root, "tool.exe", true).ToArray());
            Assert.Empty(FileSearcher.SearchFiles(root, "other.exe"));

            // DirectoryExists strips the quotes and expands environment variables, so the path
            // built from SEARCH_ROOT is found.
            Environment.SetEnvironmentVariable("SEARCH_ROOT", root);
            Assert.True(FileUtils.DirectoryExists("\"%SEARCH_ROOT%" + Path.DirectorySeparatorChar + "sub\""));
            Assert.False(FileUtils.DirectoryExists(Path.Combine(root, "missing")));
        }

        [Fact]
        public void SearchPathAnswersAbsolutePathsAndCachedNamesFromTheFfBinCache()
        {
            string cache = Path.Combine(Path.GetTempPath(), "ff" + Guid.NewGuid().ToString("N") + ".bin");
            // Loading a cache file that does not exist leaves FoundFiles empty.
            FileSearcher.LoadFoundFiles(cache);
            Assert.Empty(FileSearcher.FoundFiles);
            FileSearcher.FoundFiles.Add(new FileSearcher.FileAndPath("cached.exe", "D:\\Tools\\cached.exe"));
            // The entry is saved and loaded back, so the lookups below read it from the file.
            FileSearcher.SaveFoundFiles(cache);

            FileSearcher.LoadFoundFiles(cache);

            // A cached name resolves to its stored path, with true the arguments after the name
            // are ignored, and an absolute path comes back without its arguments though it is not
            // cached.
            Assert.Equal("D:\\Tools\\cached.exe", FileSearcher.SearchPath("cached.exe", false));
            Assert.Equal("D:\\Tools\\cached.exe", FileSearcher.SearchPath("cached.exe /silent", true));
            Assert.Equal("C:\\x\\y.exe", FileSearcher.SearchPath("C:\\x\\y.exe -q", false));
        }

        [Fact]
        public void OnlyDrivesOnAUsbOrExternalDiskAreExternal()
        {
            // IsExternalDrive follows a logical disk through its partition to the disk in the
            // machine data written here.
            BridgeTests.UseTestMachine();
            // E: sits on a removable USB disk.
            Assert.True(DriveUtils.IsExternalDrive("E:"));
            // A card reader with no medium has no MediaType.
            Assert.True(DriveUtils.IsExternalDrive("F:"));
            // C: is on a fixed SCSI disk; the trailing backslash is accepted.
            Assert.False(DriveUtils.IsExternalDrive("C:\\"));
        }

        [Fact]
        public void ExclusionsMatchSystemFoldersAndRegistryNamesIgnoringCase()
        {
            // Folder exclusions ignore case; the same folders on D: are not excluded.
            Assert.True(Exclusions.IsExclusion_Folder("C:\\WINDOWS\\System32\\drivers\\x.sys"));
            Assert.False(Exclusions.IsExclusion_Folder("D:\\Windows\\System32\\x.sys"));
            Assert.True(Exclusions.IsExclusion_Registry("HKCR\\BrmFile\\shell"));
            // Registry names are matched too, and null is not an exclusion.
            Assert.False(Exclusions.IsExclusion_Registry(null));
        }
    }

    public class TranslationTests
    {
        /// <summary>
        /// The current directory is switched to the work folder for langcnvrt and restored in
        /// finally, since it is shared by the whole process.
        /// </summary>
        static void translate(string work, string language)
        {
            string before = Directory.GetCurrentDirectory();
            try
            {
                Directory.SetCurrentDirectory(work);
                langTranslation.langcnvrt(language);
            }
            finally
            {
                Directory.SetCurrentDirectory(before);
            }
        }

        [Fact]
        public void TemplatesAreCopiedWithTheirTagsTranslated()
        {
            string work = Path.Combine(Path.GetTempPath(), "lang" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(work, "WebUI", "templates"));
            Directory.CreateDirectory(Path.Combine(work, "WebUI", "fr"));
            // Tags of the form {l s='key'} in the HTML template are replaced by the key's
            // translation from the language's GUI.txt, which holds key=value lines.
            File.WriteAllText(Path.Combine(work, "WebUI", "templates", "index.html"), "<h1>{l s='Scan'}</h1>\n<p>{l s='Fix'} now</p>\n");
            // The .png file holds the same tag but must be copied unchanged.
            File.WriteAllText(Path.Combine(work, "WebUI", "templates", "logo.png"), "{l s='Scan'}");
            File.WriteAllText(Path.Combine(work, "WebUI", "fr", "frGUI.txt"), "Scan=Analyser\nFix=Corriger\n");
            translate(work, "fr");

            // Line endings are normalised because the output may use CRLF.
            Assert.Equal("<h1>Analyser</h1>\n<p>Corriger now</p>\n",
                File.ReadAllText(Path.Combine(work, "WebUI", "fr", "index.html")).Replace("\r\n", "\n"));
            Assert.Equal("{l s='Scan'}", File.ReadAllText(Path.Combine(work, "WebUI", "fr", "logo.png")));
        }

        [Fact]
        public void AMissingTranslationFileLeavesNoEmptyCopyAndAHeaderLineIsSkipped()
        {
            string work = Path.Combine(Path.GetTempPath(), "lang" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(work, "WebUI", "templates"));
            Directory.CreateDirectory(Path.Combine(work, "WebUI", "de"));
            File.WriteAllText(Path.Combine(work, "WebUI", "templates", "index.html"), "<h1>{l s='Scan'}</h1>\n");

            // Without deGUI.txt the translation throws FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => translate(work, "de"));
            // The bracketed header line at the top is skipped rather than read as an entry.
            File.WriteAllText(Path.Combine(work, "WebUI", "de", "deGUI.txt"), "[Deutsch]\nScan=Suchen\n");
            translate(work, "de");

            Assert.Equal("<h1>Suchen</h1>\n", File.ReadAllText(Path.Combine(work, "WebUI", "de", "index.html")).Replace("\r\n", "\n"));
        }
    }
}
