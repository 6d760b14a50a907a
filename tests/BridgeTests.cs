/*
 * Drives the driver-scan bridge and the scanner library end to end against a machine description
 * that the constructor rewrites before every test. UseTestMachine writes WMI class data as JSON
 * and points WMI_MACHINE at it, and the bridge and scanner read their devices from it; the fix and
 * scan tests also need the driver database service answering locally. The run helper captures
 * console output, the bridge's report files are read back from the temp folder, and private static
 * collections are swapped by reflection so the parsing rules can be checked on their own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using ValleMex.Scanner;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the bridge against a machine of the tests' own, through the WMI stand-in, and the
    /// driver database stand-in with the shipped catalog.
    /// </summary>
    public class BridgeTests
    {
        /// <summary>
        /// Path.GetTempPath ends in a directory separator, which is why later lines append file
        /// names to it by plain concatenation.
        /// </summary>
        static readonly string temp = Path.GetTempPath();

        /// <summary>
        /// Public and static so the other test classes can point the process-wide WMI_MACHINE
        /// variable at the same machine. Of the five signed drivers, the ACPI one is the device the
        /// report leaves out, the Bluetooth one has no INF name or driver date, and only the
        /// printer has a PnP entity error code. The association tables join logical disks to
        /// partitions to disks, so C: reaches a fixed SCSI disk, E: a removable USB disk and F: a
        /// USB disk with no media type.
        /// </summary>
        public static void UseTestMachine()
        {
            string file = Path.Combine(temp, "test-machine.json");
            File.WriteAllText(file, @"{
  ""Win32_OperatingSystem"": [ { ""Caption"": ""Windows 11 Home"", ""Version"": ""10.0.22631"", ""ServicePackMajorVersion"": 0, ""OSArchitecture"": ""64-bit"", ""OSLanguage"": 1031 } ],
  ""Win32_ComputerSystem"": [ { ""Manufacturer"": ""Tester"", ""TotalPhysicalMemory"": ""8589934592"" } ],
  ""Win32_PnPSignedDriver"": [
    { ""DeviceID"": ""PCI\\VEN_8086&DEV_24FD\\T1"", ""DeviceName"": ""Test Wifi"", ""DeviceClass"": ""NET"", ""InfName"": ""oem1.inf"", ""DriverDate"": ""20210101000000.******+***"" },
    { ""DeviceID"": ""HDAUDIO\\FUNC_01&VEN_10EC\\T2"", ""DeviceName"": ""Test Audio"", ""DeviceClass"": ""MEDIA"", ""InfName"": ""oem2.inf"", ""DriverDate"": ""20220101000000.******+***"" },
    { ""DeviceID"": ""ACPI\\UNKNOWN\\T3"", ""DeviceName"": ""Test Unknown"", ""DeviceClass"": ""SYSTEM"", ""InfName"": ""machine.inf"", ""DriverDate"": ""20200101000000.******+***"" },
    { ""DeviceID"": ""USB\\VID_04F9&PID_0042\\T4"", ""DeviceName"": ""Test Printer"", ""DeviceClass"": ""PRINTER"", ""InfName"": ""oem4.inf"", ""DriverDate"": ""20190101000000.******+***"" },
    { ""DeviceID"": ""BTH\\MS_BTHPAN\\T6"", ""DeviceName"": ""Test Bluetooth"", ""DeviceClass"": ""BLUETOOTH"" }
  ],
  ""Win32_PnPEntity"": [ { ""DeviceID"": ""USB\\VID_04F9&PID_0042\\T4"", ""ConfigManagerErrorCode"": 45 } ],
  ""Win32_DiskDrive"": [ { ""DeviceID"": ""DISK0"", ""MediaType"": ""Fixed hard disk media"", ""InterfaceType"": ""SCSI"" },
                         { ""DeviceID"": ""DISK1"", ""MediaType"": ""Removable Media"", ""InterfaceType"": ""USB"" },
                         { ""DeviceID"": ""DISK2"", ""InterfaceType"": ""USB"" } ],
  ""Win32_DiskPartition"": [ { ""DeviceID"": ""Disk #0, Partition #0"" }, { ""DeviceID"": ""Disk #1, Partition #0"" }, { ""DeviceID"": ""Disk #2, Partition #0"" } ],
  ""Win32_LogicalDisk"": [ { ""DeviceID"": ""C:"", ""Name"": ""C:"" }, { ""DeviceID"": ""E:"", ""Name"": ""E:"" }, { ""DeviceID"": ""F:"", ""Name"": ""F:"" } ],
  ""Win32_DiskDriveToDiskPartition"": [
    { ""Antecedent"": ""Win32_DiskDrive.DeviceID='DISK0'"", ""Dependent"": ""Win32_DiskPartition.DeviceID='Disk #0, Partition #0'"" },
    { ""Antecedent"": ""Win32_DiskDrive.DeviceID='DISK1'"", ""Dependent"": ""Win32_DiskPartition.DeviceID='Disk #1, Partition #0'"" },
    { ""Antecedent"": ""Win32_DiskDrive.DeviceID='DISK2'"", ""Dependent"": ""Win32_DiskPartition.DeviceID='Disk #2, Partition #0'"" } ],
  ""Win32_LogicalDiskToPartition"": [
    { ""Antecedent"": ""Win32_DiskPartition.DeviceID='Disk #0, Partition #0'"", ""Dependent"": ""Win32_LogicalDisk.DeviceID='C:'"" },
    { ""Antecedent"": ""Win32_DiskPartition.DeviceID='Disk #1, Partition #0'"", ""Dependent"": ""Win32_LogicalDisk.DeviceID='E:'"" },
    { ""Antecedent"": ""Win32_DiskPartition.DeviceID='Disk #2, Partition #0'"", ""Dependent"": ""Win32_LogicalDisk.DeviceID='F:'"" } ]
}");
            Environment.SetEnvironmentVariable("WMI_MACHINE", file);
        }

        /// <summary>
        /// xUnit builds a new instance for every test, so the machine file is rewritten before each
        /// one.
        /// </summary>
        public BridgeTests()
        {
            UseTestMachine();
        }

        /// <summary>
        /// Redirects Console.Out to a StringWriter while the action runs and returns what it wrote;
        /// the finally block restores the previous writer even when the action throws, so later
        /// tests still print normally.
        /// </summary>
        static string run(Action action)
        {
            TextWriter before = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(before);
            }
            return output.ToString();
        }

        [Fact]
        public void FullScanReportsEachCategorisedDeviceInFourteenLinesInScanOrder()
        {
            // startScan prints its counts, writes DriverResults.txt into the temp folder and
            // writes DriverResults.json beside the bridge assembly.
            string output = run(() => new DFPBridge.DFPBridge().startScan());

            Assert.Contains("1 missing drivers", output);
            Assert.Contains("2 out-of-date drivers", output);
            Assert.Contains("1 up-to-date drivers", output);
            string[] lines = File.ReadAllText(temp + "DriverResults.txt").Split('\n');
            // Each device takes fourteen lines and the file ends with a newline, so splitting
            // leaves one empty element: four devices give 4 * 14 + 1 = 57.
            Assert.Equal(4 * 14 + 1, lines.Length);
            Assert.Equal(new[] { "Test Wifi", "Test Audio", "Test Printer", "Test Bluetooth" }, Enumerable.Range(0, 4).Select(i => lines[i * 14]));
            Assert.Equal(new[] { "16", "21", "30", "1" }, Enumerable.Range(0, 4).Select(i => lines[i * 14 + 13]));
            Assert.Equal(new[] { "1", "0", "1", "2" }, Enumerable.Range(0, 4).Select(i => lines[i * 14 + 9]));
            Assert.Equal(new[] { "oem1.inf", "NET", "20210101" }, new[] { lines[3], lines[4], lines[6] });
            Assert.Equal("20220101", lines[10]);
            string json = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(DFPBridge.DFPBridge).Assembly.Location), "DriverResults.json"));
            Assert.Equal(4, Newtonsoft.Json.Linq.JArray.Parse(json).Count);
        }

        [Fact]
        public void FixingADriverWritesItsDownloadUrlOrUnplugged()
        {
            // Deleted first so the read below can only see what this call wrote.
            File.Delete(temp + "16.dat");
            // On success the result is a newline followed by the download URL, and the URL without
            // the newline is written to the category's .dat file in the temp folder.
            string result = new DFPBridge.DFPBridge().fixDriver("Test Wifi", "16");
            Assert.StartsWith("\nhttp://127.0.0.1:8765/drivers/download/intel-wifi-22.110.1.1.cab?uuid=", result);
            Assert.Equal(result.Substring(1), File.ReadAllText(temp + "16.dat"));
            using (WebClient client = new WebClient())
                Assert.Contains("|NT|20220101|22.110.1.1|intel-wifi-22.110.1.1.cab", client.DownloadString(result.Substring(1)));

            // The printer, the one device with a PnP error code, gets a not-connected message
            // instead of a URL, and its .dat file holds the word unplugged.
            result = new DFPBridge.DFPBridge().fixDriver("Test Printer", "30");
            Assert.StartsWith("DriverCare has detected that your Test Printer is not connected", result);
            Assert.Equal("unplugged", File.ReadAllText(temp + "30.dat"));
            // fixEDDriver takes the same arguments but answers with a differently branded message.
            Assert.StartsWith("ZenneRia Driver App has detected", new DFPBridge.DFPBridge().fixEDDriver("Test Printer", "30"));
        }

        [Fact]
        public void FixingAnUnknownDriverOrCategoryIsAnErrorWithoutADatFile()
        {
            // A stale .dat file is written first so the test shows that a failed fix deletes it
            // instead of leaving old content.
            File.WriteAllText(temp + "16.dat", "old");
            // Device names match case-sensitively, so the lowercase name is not found.
            Assert.StartsWith("Error: ", new DFPBridge.DFPBridge().fixDriver("test wifi", "16"));
            Assert.False(File.Exists(temp + "16.dat"));
            // A category other than the device's own fails too, whether it is not a number or,
            // like 5 for Audio whose category is 21, a different number.
            Assert.StartsWith("Error: ", new DFPBridge.DFPBridge().fixDriver("Test Wifi", "NT"));
            Assert.StartsWith("Error: ", new DFPBridge.DFPBridge().fixEDDriver("Test Audio", "5"));
        }

        [Fact]
        public void ReportRulesForDuplicatesUnknownDevicesAndClasses()
        {
            Type bridge = typeof(DFPBridge.DFPBridge);
            var list = new List<DFPBridge.BridgeClass>();
            // The parsed devices live in private static fields; fresh collections give this test
            // empty state whatever ran before, and the kept list reference lets the test inspect
            // what parsing added.
            bridge.GetField("mList", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, list);
            bridge.GetField("mDict", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new Dictionary<string, int>());
            string scan = Path.Combine(temp, "rules-scan.xml"), results = Path.Combine(temp, "rules-results.xml");
            // Device A appears twice, so only its first description and date should be kept;
            // device C has no date element.
            File.WriteAllText(scan, "<D:devices xmlns:D='s' xmlns:v='v'>"
                + "<D:device key='A'><v:description>First</v:description><v:date value='20200101'/></D:device>"
                + "<D:device key='A'><v:description>Second</v:description></D:device>"
                + "<D:device key='B'><v:description>Other</v:description></D:device>"
                + "<D:device key='C'><v:description>Empty</v:description></D:device></D:devices>");
            // Results carry status, class and optional new-driver details per winid; Z has no scan
            // device and C has an empty class.
            File.WriteAllText(results, "<d:r xmlns:d='r'><d:device>"
                + "<d:x winid='A' stat='1' desc='First' drdate='20200101' class='ZZ'><d:y date='20240101' ver='2' aid='a.exe'/></d:x>"
                + "<d:x winid='B' stat='0' desc='Other' drdate='' class='DA'/>"
                + "<d:x winid='C' stat='1' desc='Empty' drdate='' class=''/>"
                + "<d:x winid='Z' stat='1' desc='Unknown' drdate='' class='DA'/></d:device></d:r>");

            DFPBridge.DFPBridge.readScanData(scan);
            DFPBridge.DFPBridge.readResultsData(results);
            // filterList returns a new list and leaves its input untouched; C, whose class is
            // empty, is not in it.
            List<DFPBridge.BridgeClass> kept = new DFPBridge.DFPBridge().filterList(list);

            // Only A, B and C were added: the duplicate A and the unknown Z added nothing.
            Assert.Equal(3, list.Count);
            Assert.Equal(new[] { "First", "Other" }, kept.Select(b => b.deviceName));
            // The unrecognised class ZZ falls into Other_Devices, stored as the enum's integer
            // value in string form.
            Assert.Equal(((int)DriverCategory.Other_Devices).ToString(), kept[0].category);
            // New-driver date, version and file name come from A's child element; B has no child,
            // so its new date stays empty.
            Assert.Equal(new[] { "20240101", "2", "a.exe" }, new[] { kept[0].newDriverDate, kept[0].newDriverVersion, kept[0].newDriverAID });
            Assert.Equal(((int)DriverCategory.DA_Display).ToString(), kept[1].category);
            Assert.Equal("", kept[1].newDriverDate);
        }

        [Fact]
        public void ScannerCompletesWithDriversPerCategoryOrStopsWithoutTheDatabase()
        {
            DriversScanner scanner = new DriversScanner("uuid", null, false, "Tester", "0.0", "en", null, "10.0", "64-bit");
            // The scan runs in the background; the loop polls every 5 ms until the status leaves
            // Scanning.
            scanner.StartScan();
            while (scanner.getStatus() == ScannerStatus.Scanning) System.Threading.Thread.Sleep(5);

            Assert.Equal(ScannerStatus.Completed, scanner.ScannerStatus);
            // Single also checks that exactly one printer driver was detected.
            Driver printer = scanner.DetectedDrivers[DriverCategory.PR_Printer].Single();
            // The printer is flagged unplugged yet still classed out of date rather than skipped.
            Assert.True(printer.Unplugged);
            Assert.Equal(DriverScanState.OutOfDate, printer.ScanState);
            Assert.Equal(DriverScanState.Missing, scanner.DetectedDrivers[DriverCategory.BL_Bluetooth].Single().ScanState);
            // No Other_Devices entry means the ACPI device is left out of the categories entirely.
            Assert.False(scanner.DetectedDrivers.ContainsKey(DriverCategory.Other_Devices));

            DriversScanner offline = new DriversScanner("uuid", null, false, "Tester", "0.0", "en", null, "10.0", "64-bit");
            // Pointing the private database URL at a port with no database service makes the scan
            // end Stopped instead of Completed.
            typeof(DriversScanner).GetField("_databaseUrl", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(offline, "http://127.0.0.1:9/drivers/scan");
            offline.StartScan();
            while (offline.getStatus() == ScannerStatus.Scanning) System.Threading.Thread.Sleep(5);
            Assert.Equal(ScannerStatus.Stopped, offline.ScannerStatus);
        }
    }
}
