/*
 * One device from the driver database's reply, as readResults fills it.
 */
namespace ValleMex.Scanner
{
    public class Driver
    {
        public string Name;

        public bool Ignore;

        public DriverScanState ScanState;

        public bool Unplugged;

        public string NewDriverFileUrl;
    }
}
