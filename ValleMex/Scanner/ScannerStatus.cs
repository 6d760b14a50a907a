/*
 * Scan progress states; DriversScanner itself sets only Idle, Scanning, Completed and Stopped.
 */
namespace ValleMex.Scanner
{
    public enum ScannerStatus
    {
        Idle,
        Scanning,
        Resuming,
        Fixing,
        Completed,
        Stopped
    }
}
