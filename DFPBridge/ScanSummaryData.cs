/*
 * Per-state driver counts, stored as strings, plus the scanner status, as GetDriversPerState fills
 * them.
 */
using ValleMex.Scanner;

namespace DFPBridge
{
    public class ScanSummaryData
    {
        public string Missing;
        public string OutOfDate;
        public string UpToDate;
        public ScannerStatus ScannerState;
    }

}
