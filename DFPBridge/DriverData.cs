/*
 * Groups scanner Driver objects under one category with a name and scan state. Drivers starts as
 * an empty list.
 */
using ValleMex.Scanner;
using System.Collections.Generic;

namespace DFPBridge
{
    public class DriverData
    {
        public List<Driver> Drivers = new List<Driver>();

        public DriverCategory Category;

        public string Name;

        public DriverScanState State;
    }

}
