using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace GalteVel
{
    /// <summary>
    /// Runs a scan through the bridge while showing that it is in progress, then hands the
    /// outdated drivers to the main form.
    /// </summary>
    public partial class frmScanning : Form
    {
        private const string APP_NAME = "Renrerix Driver Fixer";
        private frmMain frmMain = null;

        public frmScanning()
        {
            InitializeComponent();
            this.Icon = GalteVel.Properties.Resources.renrerix1;
        }

        public void setMainForm(frmMain f)
        {
            frmMain = f;
        }

        public void init()
        {
            lblStatus.Text = "Preparing the scan...";
            prgScan.Style = ProgressBarStyle.Marquee;
        }

        private async void frmScanning_Shown(object sender, EventArgs e)
        {
            await runScan();
        }

        /// <summary>
        /// Gets the essential files in place, runs the bridge and records the scan date. A scan
        /// that can't run is told to the user and the main window comes back.
        /// </summary>
        public async Task runScan()
        {
            lblStatus.Text = "Scanning your system for outdated drivers...";
            Exception error = null;
            await Task.Run(() =>
            {
                try
                {
                    Common.checkForFiles();
                    Common.callDFPBridge();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });

            bool silent = !Visible;
            Close();
            if (error != null)
            {
                MessageBox.Show("The scan could not be run: " + error.Message, APP_NAME);
                frmMain.Show();
                return;
            }

            Common.updateLastScanDate(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
            if (silent)
            {
                frmMain.init();
                frmMain.balloonTip();
            }
            else
            {
                frmMain.fixNow();
            }
        }
    }
}
