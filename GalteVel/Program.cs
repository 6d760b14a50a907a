/*
 * Entry point that allows only one running copy, using a named mutex, and then starts the main
 * form. If the first argument is -alert1, -alert2 or -alert3, it writes a marker file named after
 * that alert into the temp folder. When another copy is already running, an alert run exits
 * silently, while any other run shows a message and exits. Alert runs skip the splash dialog, and
 * the first argument is passed on to frmMain.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using Newtonsoft.Json;
using Microsoft.Win32.TaskScheduler;
using System.Security.Principal;
using System.Management;
using System.IO.Compression;

namespace GalteVel
{
    static class Program
    {
        /// <summary>
        /// Held in a static field so the owned mutex stays referenced while the application runs.
        /// </summary>
        private static Mutex mutex = null;
        private const string APP_NAME = "Renrerix Driver Fixer";

        [STAThread]
        static void Main(string[] args)
        {
            // HANDLE MULTIPLE COPIES RUNNING
            bool createdNew;
            // Because initiallyOwned is true, the first process creates and owns the named mutex,
            // and any later process gets createdNew false.
            mutex = new Mutex(true, @"EDD", out createdNew);

            string ax = "";
            if (args.Length>0)
            {
                ax = args[0];
                if (ax=="-alert1" || ax=="-alert2" || ax=="-alert3")
                {
                    string dirtocheck = Path.GetTempPath();

                    string alert = "";
                    if (ax=="-alert1")
                    {
                        alert = "alert1.dup";
                    }
                    else if (ax=="-alert2")
                    {
                        alert = "alert2.dup";
                    }
                    else if (ax=="-alert3")
                    {
                        alert = "alert3.dup";
                    }

                    if (alert!="")
                    { 
                      // GetTempPath ends with a separator, so plain concatenation gives, for
                      // example, the temp folder plus alert2.dup. The file's content is the
                      // argument itself.
                      alert = dirtocheck + alert;

                      File.WriteAllText(alert, ax);
                    }

                    // The marker file has already been written by this point, so a duplicate alert
                    // run still leaves it behind.
                    if (!createdNew) // ANOTHER COPY IS ALREADY RUNNING
                        return;

                }
                else
                {
                    if (!createdNew)
                    {
                        MessageBox.Show("Application is already running! Exiting the application.", APP_NAME);
                        return;
                    }
                }
            }
            else
            {
              if (!createdNew)
              {
                MessageBox.Show("Application is already running! Exiting the application.", APP_NAME);
                return;
              }
            } 
            // END OF MULTIPLE COPY HANDLING

            string arg0 = "";
            if (args.Length > 0)
            {
                arg0 = args[0];
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            bool lShowSplash = true;
            if (args.Length>0)
            {
                // NO SPLASH IF ALERT
                if (arg0 == "-alert1" || arg0 == "-alert2" || arg0 == "-alert3")
                {
                    lShowSplash = false;
                }
            }

            if (lShowSplash)
            {
                frmSplash fs = new frmSplash();
                // ShowDialog is modal, so frmMain only starts after the splash closes.
                fs.ShowDialog();
            }

            // arg0 is an empty string when no argument was given.
            Application.Run(new frmMain(arg0));
        }
    }
}
