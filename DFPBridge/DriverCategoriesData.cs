/*
 * Holds a list of per-category driver data plus one IsSemBuild flag.
 */
using System.Collections.Generic;

namespace DFPBridge
{
    public class DriverCategoriesData
    {
        public List<DriverData> DriverCategories;

        public bool IsSemBuild;
    }
}
