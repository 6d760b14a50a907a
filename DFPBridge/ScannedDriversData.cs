/*
 * Two text fields, Fixed and Unfixed, carried as ProgressData.Drivers.
 */
namespace DFPBridge
{
    public class ScannedDriversData
    {
        public string Fixed;

        public string Unfixed;

    }
}
