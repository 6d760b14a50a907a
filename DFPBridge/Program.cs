/*
 * Moves to the temp folder. With no arguments it runs a full scan; with arguments it fixes one
 * driver and prints the result.
 */
using System;
using System.IO;

namespace DFPBridge
{
    class Program
    {

        static void Main(string[] args)
        {
            string tempPath = Path.GetTempPath();
            // The temp folder becomes the current directory before any other work.
            Directory.SetCurrentDirectory(tempPath);
            DFPBridge bridge = new DFPBridge();
            if(args.Length==0) {
                bridge.startScan();
            }else {
                string category;
                string driverName = "";
                bool edVersion = false;
                    // The first argument is the category number and is passed on as text.
                    category = args[0];
                    // The remaining arguments are joined with spaces into the driver name. Any
                    // argument exactly equal to ED is dropped and selects fixEDDriver. Example: 5
                    // ED Sound Device gives category 5, name Sound Device, and the ED path.
                    for (int i=1; i < args.Length; i++) {
                        if (args[i] == "ED") {
                            edVersion = true;
                            continue;
                        }
                        driverName = driverName + args[i] + " ";
                    }
                    driverName = driverName.Trim();
                    Console.WriteLine("Arguments: "+category+", "+driverName);
                if (edVersion)
                    Console.Write(bridge.fixEDDriver(driverName, category));
                else
                    Console.Write(bridge.fixDriver(driverName, category));
            }
        }//Main
    }
}
