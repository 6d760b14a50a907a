namespace ValleMex.Scanner
{
    /// <summary>
    /// The driver database's "stat" answer: 0 up to date, 1 out of date, 2 missing.
    /// </summary>
    public enum DriverScanState
    {
        UpToDate,
        OutOfDate,
        Missing
    }
}
