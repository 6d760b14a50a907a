/*
 * Data holder for scan progress: scanner status, registration and license text, fixed and unfixed
 * data, and an integer progress.
 */
using System;
using ValleMex.Scanner;

namespace DFPBridge
{
    public class ProgressData
    {
        public ScannerStatus State;

        public bool IsRegistered;

        public string PpiOrSemType;

        public ScannedDriversData Drivers;

        public int Progress;

        public String LicenseType;

        public String keyValue;

    }
}
