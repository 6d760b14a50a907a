/*
 * Helpers for choosing drives and for skipping known entries. DriveUtils classifies a path by
 * drive type, follows the WMI chain from disk to partition to logical disk to decide whether a
 * drive letter sits on an external or USB disk, and lists the roots of one drive type. Errors are
 * logged or swallowed and turn into Skip, false or a partial list. Exclusions holds fixed name
 * lists and lazily built registry and folder lists, matched by substring on lowercased input.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Management;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace ValleMex.Utils
{
    public class DriveUtils
    {
        public enum ValidDriveType
        {
            Valid,
            Invalid,
            Skip
        }

        /// <summary>
        /// Null or empty paths, and any exception from DriveInfo such as an invalid name, give
        /// Skip. Removable, network, optical and no-root drives are also skipped, Unknown is
        /// Invalid, and the other types, such as Fixed and Ram, are Valid.
        /// </summary>
        public static ValidDriveType GetValidDriveType(string path)
        {
            if (string.IsNullOrEmpty(path)) return ValidDriveType.Skip;

            try
            {
                DriveInfo info = new DriveInfo(path);

                switch (info.DriveType)
                {
                    case DriveType.NoRootDirectory:
                    case DriveType.Removable:
                    case DriveType.Network:
                    case DriveType.CDRom:
                        return ValidDriveType.Skip;
                    case DriveType.Unknown:
                        return ValidDriveType.Invalid;
                    default:
                        return ValidDriveType.Valid;
                }
            }
            catch (Exception ex)
            {
                Logger.Report_Error(ex, "DriveUtils\nGetValidDriveType");
            }

            return ValidDriveType.Skip;
        }

        /// <summary>
        /// Accepts "E:" or "E:\": trailing slashes are removed so the letter compares with the
        /// logical disk DeviceID, ignoring case. It returns true only when the matching disk's
        /// MediaType contains "external" or its InterfaceType contains "usb". Any WMI failure
        /// returns false.
        /// </summary>
        public static bool IsExternalDrive(string driveLetter)
        {
            if (string.IsNullOrEmpty(driveLetter)) return false;

            try
            {
                driveLetter = driveLetter.TrimEnd(new[] { '\\', '/' });

                foreach (
                    ManagementObject drive in
                        new ManagementObjectSearcher(
                            "select DeviceID, MediaType, InterfaceType from Win32_DiskDrive").Get())
                {
                    #region drive

                    if (drive == null) continue;

                    // The doubled braces in the format string come out as the literal braces that
                    // the WQL ASSOCIATORS OF syntax needs.
                    var partitions = new ManagementObjectSearcher(
                                        string.Format(
                                            "associators of {{Win32_DiskDrive.DeviceID='{0}'}} where " +
                                            "AssocClass=Win32_DiskDriveToDiskPartition", drive["DeviceID"])).Get
                                        ();

                    foreach (ManagementObject partition in partitions)
                    {
                        #region partition

                        if (partition == null) continue;

                        var logicalDisks = new ManagementObjectSearcher(
                                            string.Format(
                                                "associators of {{Win32_DiskPartition.DeviceID='{0}'}} where " +
                                                "AssocClass=Win32_LogicalDiskToPartition", partition["DeviceID"])).Get
                                            ();

                        foreach (ManagementObject logicalDisk in logicalDisks)
                        {
                            #region logical disk

                            if (logicalDisk == null) continue;

                            // Looks up the logical disk again by Name to read the DeviceID that is
                            // compared with the drive letter.
                            var matches = new ManagementObjectSearcher(
                                            string.Format(
                                                "select DeviceID from Win32_LogicalDisk where " +
                                                "Name = '{0}'", logicalDisk["Name"])).Get
                                            ();

                            foreach (ManagementObject match in matches)
                            {
                                #region match

                                if (match == null) continue;

                                if (driveLetter.ToLower().Equals(match["DeviceID"].ToString().ToLower()) &&
                                    (Convert.ToString(drive["MediaType"]).ToLower().Contains("external") ||
                                     Convert.ToString(drive["InterfaceType"]).ToLower().Contains("usb"))) return true;

                                #endregion
                            }
                            
                            #endregion
                        }
                        #endregion
                    }
                    
                    #endregion
                }
            }
            catch {}

            return false;
        }

        /// <summary>
        /// Returns root names such as "C:\". If enumeration throws, the error is logged and the
        /// roots found so far are returned.
        /// </summary>
        public static List<string> GetDrivesRoots(DriveType type)
        {
            List<string> roots = new List<string>();

            try
            {
                var drives = DriveInfo.GetDrives();

                foreach (var drive in drives)
                    if (drive.DriveType == type)
                        roots.Add(drive.RootDirectory.Name);
            }
            catch (Exception ex)
            {
                Logger.Report_Error(ex, "DriveUtils\nGetDrivesRoots");
            }

            return roots;
        }
    }


    public class Exclusions
    {
        private static string[] defaultShellExe = 
            new[] { "exefile", "comfile", "batfile", "piffile", "htafile", "htfile" };

        private static string[] systemExcludedItems =
            new[] {
                    "rundll32.exe", "svchost", "run32.dll", "rundll32", "PrintBrmUI.exe", "fxscover.exe", "sdclt.exe", 
                    "wpnpinst.exe", "shell32.dll", "MsiExec", "mscoree.dll", "ole32.dll", "ole2.dll",
                    "regedit.exe", "explorer", "iexplore.exe"
                  };

        public static string[] SystemExcludedItems { get { return systemExcludedItems; } }

        public static string[] DefaultExe_Shell_Open_Command { get { return defaultShellExe; } }

        private static List<string> def_exclusions;

        public static List<string> RegistryExclusions
        {
            get
            {
                // Rebuilt whenever it is null or has been emptied, so a caller that clears it gets
                // the default back on the next read. The shared list itself is returned, so
                // entries a caller adds persist.
                if (def_exclusions == null || def_exclusions.Count < 1)
                {
                    def_exclusions = new List<string>();

                    def_exclusions.Add("brmfile");
                }

                return def_exclusions;
            }
        }

        private static List<string> folder_exclusions;

        public static List<string> FolderExclusions
        {
            get
            {
                if (folder_exclusions == null || folder_exclusions.Count < 1)
                {
                    folder_exclusions = new List<string>();

                    // Stored in lowercase so it can match the lowercased input in
                    // IsExclusion_Folder.
                    folder_exclusions.Add(@"C:\Windows\system32\".ToLower());
                }

                return folder_exclusions;
            }
        }

        /// <summary>
        /// The input is lowercased but the stored entries are not, so only lowercase entries can
        /// match. Contains also covers equality; for example "HKCR\BrmFile\Shell" matches
        /// "brmfile".
        /// </summary>
        public static bool IsExclusion_Registry(string value)
        {
            if (string.IsNullOrEmpty(value)) return false;

            string tmp = value.ToLower();

            foreach (string match in RegistryExclusions)
                if (tmp == match || tmp.Contains(match)) return true;

            return false;
        }

        /// <summary>
        /// For example "C:\Windows\System32\drivers\a.sys" contains "c:\windows\system32\" once
        /// lowercased and returns true, while "C:\Windows\System32" without the trailing backslash
        /// does not match.
        /// </summary>
        public static bool IsExclusion_Folder(string value)
        {
            if (string.IsNullOrEmpty(value)) return false;

            string tmp = value.ToLower();

            foreach (string match in FolderExclusions)
                if (tmp == match || tmp.Contains(match)) return true;

            return false;
        }
    }
}
