/*
 * The main window of a driver-scan application. It loads registration, scan counts, settings and
 * system info through Common, shows them in the summary labels, and sends the user on to the
 * scanning, drivers, settings and about forms, hiding itself while they are open.
 * frmMain_Activated calls init on every activation, so the whole display is rebuilt from stored
 * state each time the form regains focus. On activation it also starts one-shot timers for a
 * broadcast check and a license check, and a recurring poll that turns marker files in the temp
 * folder into alert dialogs. Network calls run on pool threads and hand UI work back with
 * BeginInvoke, while closing with minimize-to-tray set hides the form to the notification icon
 * instead of exiting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalteVel.Properties;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Management;
using System.IO;
using System.Security.Principal;
using Microsoft.Win32.TaskScheduler;
using System.Net;
using Newtonsoft.Json;
using System.Diagnostics.Eventing.Reader;
using System.Runtime.CompilerServices;
using System.Globalization;
using Task = System.Threading.Tasks.Task;

namespace GalteVel
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Caption for every message box here; the designer also uses it for the form title, tray
        /// icon text and tray menu text.
        /// </summary>
        const string APP_NAME = "Renrerix Driver Fixer";
        /// <summary>
        /// getBroadcast appends "y" or "n" to the trailing reg= parameter, according to mIsRegd.
        /// </summary>
        const string URL_GET_BROADCAST = "https://admin.vendor.example/showongui.aspx?tid=std&pid=2&bitver=64&reg=";
        const string URL_GET_DISABLED = "https://www.vendor.example/api/license-remaining";
        /// <summary>
        /// Opened in the default browser once, on the first activation with the -firstrun switch.
        /// </summary>
        const string URL_POST_INSTALL = "https://www.vendor.example/driver-updater-pro/welcome-after-install/";
        /// <summary>
        /// Requested by getTollFree, which init starts while mTollFreeGot is false.
        /// </summary>
        const string URL_TOLL_FREE = "http://api.admin.vendor.example/Showonlytfn.aspx";

        /// <summary>
        /// Both are reloaded from Common on every init. mScanCounts supplies the three count labels
        /// and the sum kept in mTotalErrors.
        /// </summary>
        SYSTEMINFO mSystemInfo;
        SCANCOUNT mScanCounts;

        /// <summary>
        /// Drag state shared by the form and header mouse handlers. lastLocation is the cursor
        /// position inside the pressed control at the moment of the press.
        /// </summary>
        bool mouseDown;
        private Point lastLocation;
        /// <summary>
        /// While true, FormClosing cancels every close and shows a wait message instead.
        /// </summary>
        bool inProcess = false;

        /// <summary>
        /// The list that showReport hands to frmDrivers.
        /// </summary>
        List<REPORTITEM> mReport = new List<REPORTITEM>();
        /// <summary>
        /// Missing plus out-of-date count. It is recomputed by updateScanCountUI and balloonTip and
        /// decides the init display state, whether doScan scans or fixes, the closing prompt and
        /// whether alerts show.
        /// </summary>
        int mTotalErrors;
        /// <summary>
        /// Set by processRegistration, and forced to false whenever mIsDisabled is true.
        /// </summary>
        bool mIsRegd = false;
        SETTINGS mSettings;
        /// <summary>
        /// Set in Load. Until then init also wires the tray icon to its menu and hides the icon.
        /// </summary>
        bool mIsLoaded = false;
        /// <summary>
        /// Launch switch from the constructor, compared against "-unreg", "-firstrun",
        /// "-silentscan" and "-alert1" to "-alert3".
        /// </summary>
        String mParams = "";
        /// <summary>
        /// One-time guards, needed because Activated fires on every focus change and would
        /// otherwise repeat first-run setup or silent-scan hiding.
        /// </summary>
        bool mStartParamsRun = false;
        bool mSilentScanRun = false;

        /// <summary>
        /// Timers made in frmMain_Activated. Broadcast, disabled and the two create-alert timers
        /// stop themselves on their first tick, while mTimAlerts keeps ticking every minute.
        /// </summary>
        System.Windows.Forms.Timer mTimBroadcast;
        System.Windows.Forms.Timer mTimDisabled;
        System.Windows.Forms.Timer mTimAlerts;
        System.Windows.Forms.Timer mTimCreateAlert1;
        System.Windows.Forms.Timer mTimCreateAlert2;


        /// <summary>
        /// Refreshed from settings.minimizeOnClose on each init. When true, FormClosing hides to
        /// the tray and cancels; the Quit menu item clears it so the close really ends the app.
        /// </summary>
        bool minToTray = true;
        /// <summary>
        /// Set when getBroadcast shows a broadcast balloon. A balloon click opens mBroadcastURL
        /// only while this is true; otherwise the click starts the scan flow.
        /// </summary>
        bool mBroadcastInProgress = false;
        string mBroadcastURL = "";
        /// <summary>
        /// Set as soon as the matching request begins, so later activations do not create another
        /// timer for it.
        /// </summary>
        bool mDisabledHasBeenChecked = false;
        bool mBroadcastHasBeenChecked = false;
        /// <summary>
        /// Set by getDisabledStatus when the server reports the license expired or disabled.
        /// processRegistration then keeps mIsRegd false.
        /// </summary>
        bool mIsDisabled = false;
        /// <summary>
        /// True once the one-minute alert poll has started. The showAlert methods move the window
        /// off to the left only while this is still false.
        /// </summary>
        bool mAlertsInProgress = false;
        bool mTollFreeGot = false;

        /// <summary>
        /// References to the child forms, kept so the tray Show command can refuse to show this
        /// form while any of them is visible.
        /// </summary>
        frmAbout aboutForm;
        frmScanning scanForm;
        frmDrivers driversForm;
        frmSettings settingsForm;
        /// <summary>
        /// When set through setAvoidClosingAlert, the next close skips the "close without fixing"
        /// question. FormClosing clears it at its end, but not on its early returns.
        /// </summary>
        bool mAvoidClosingAlert = false;

        /// <summary>
        /// Left edge saved by the showAlert methods just before they move this window to x = -1200.
        /// It is public so other code can put the window back.
        /// </summary>
        public int mLeftPosSaved = 0;

        /// <summary>
        /// par is the launch switch that Load and Activated later compare against.
        /// </summary>
        public frmMain(string par)
        {
            InitializeComponent();
            // The tray icon reuses the form icon, so both always show the same image.
            this.Icon = Resources.renrerix1;
            notifyIcon1.Icon = Icon;
            mParams = par;

            //To avoid flickering using many controls
            int styles = NativeWinAPI.GetWindowLong(this.Handle, NativeWinAPI.GWL_EXSTYLE);
            // OR keeps the extended styles already set. Reading this.Handle here creates the
            // native window during the constructor.
            styles |= NativeWinAPI.WS_EX_COMPOSITED;
            NativeWinAPI.SetWindowLong(this.Handle, NativeWinAPI.GWL_EXSTYLE, styles);

            // This form is the overview page, so its nav button starts in the selected image;
            // btnOverview_MouseLeave restores that same image.
            btnOverview.Image = global::GalteVel.Properties.Resources.Overview_S;
        }
        private void lblStatusMsg_Click(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// Reports the result of the last server license check, which is false until
        /// getDisabledStatus has flagged the license.
        /// </summary>
        public bool isAppDisabled()
        {
            return mIsDisabled;
        }
        /// <summary>
        /// Hides this form and shows frmDrivers modally with mReport; ShowDialog blocks here until
        /// that form closes.
        /// </summary>
        public void showReport()
        {
            this.Hide();
            driversForm = new frmDrivers();
            driversForm.setMainForm(this);
            driversForm.setReport(mReport);
            driversForm.populateReport();
            driversForm.ShowDialog();
        }
        /// <summary>
        /// Rebuilds the whole summary from stored state on every activation. Registration is
        /// processed first, then system info, scan counts and settings are read. The display takes
        /// one of three states: some errors; no errors and an empty whitelist, treated as never
        /// scanned; or no errors with a whitelist, shown as all clear. The registered or
        /// unregistered benefit rows are then swapped in.
        /// </summary>
        public void init()
        {

            processRegistration();
            

            mSystemInfo = Common.getSysInfo();
            mScanCounts = Common.getScanCounts();
            mSettings = Common.getSettings();
            
            if (mSettings.minimizeOnClose == "1")
            {
                minToTray = true;
            }
            else
            {
                minToTray = false;
            }

            // The tray menu colours and hookup are set only before Load has run, and the icon
            // starts hidden until the form is sent to the tray.
            if (!mIsLoaded)
            {
                
                contextMenuStrip1.ForeColor = Color.White;
                contextMenuStrip1.BackColor = Color.FromArgb(58, 121, 184);

                notifyIcon1.ContextMenuStrip = contextMenuStrip1;
                notifyIcon1.Visible = false;
            }

            // Must run before the branch below, because it is what sets mTotalErrors from the
            // fresh counts.
            updateScanCountUI();
            updateSystemInfoUI();


            if (mTotalErrors > 0)
            {
                lblScanAgain.Text = "Scan Again";
                lblScanAgain.Font = new Font(lblScanAgain.Font.FontFamily, 10, FontStyle.Underline);
                lblScanAgain.Cursor = Cursors.Hand;
                lblScanAgain.ForeColor = Color.FromArgb(87, 182, 221);
                lblRecommended.Visible = true;
                lblFixNow.Visible = true;

                lblOutdated.Text = "Your System has outdated drivers!";
                // Puts back the 46 pt size, because the other two branches shrink these labels to
                // 10 or 20 pt on an earlier activation.
                lblOutOfDateValue.Font = new Font(lblOutOfDateValue.Font.FontFamily, 46, FontStyle.Bold);
                lblMissingValue.Font = new Font(lblOutOfDateValue.Font.FontFamily, 46, FontStyle.Bold);
                lblUpToDateValue.Font = new Font(lblOutOfDateValue.Font.FontFamily, 46, FontStyle.Bold);
                
                updateScanCountUI();

                lblSideTotal.Visible = true;
            }
            else
            {
                // With zero errors, a null or empty whitelist is read as "never scanned", and all
                // three counters show a small three-line placeholder.
                if ((mSettings.whitelist == null) || (mSettings.whitelist == ""))
                {
                    picMainLogo.Image = Resources.monitorexclaim;
                    lblScanAgain.Text = "Scan and update your drivers to" + Environment.NewLine + "keep your system up to date.";
                    lblScanAgain.Size = new Size(178, 42);
                    lblScanAgain.Font = new Font(lblScanAgain.Font.FontFamily, 9);
                    lblScanAgain.Cursor = Cursors.Default;
                    lblScanAgain.ForeColor = Color.FromArgb(189, 189, 189);
                    lblRecommended.Visible = false;
                    lblFixNow.Visible = false;

                    lblOutdated.Text = "Your System need to be scanned for outdated drivers!";
                    Font font = new Font(lblOutOfDateValue.Font.FontFamily, 10);
                    lblOutOfDateValue.Text = "Not\nyet\nscanned!";
                    lblOutOfDateValue.Font = font;
                    lblMissingValue.Text = "Not\nyet\nscanned!";
                    lblMissingValue.Font = font;
                    lblUpToDateValue.Text = "Not\nyet\nscanned!";
                    lblUpToDateValue.Font = font;
                    
                    lblSideTotal.Visible = false;
                    lblScanAgain.ForeColor = Color.FromArgb(224, 75, 75);
                }
                else
                {
                    picMainLogo.Image = Resources.monitorexclaim;
                    lblScanAgain.Text = "Scan and update your drivers to" + Environment.NewLine + "keep your system up to date.";
                    lblScanAgain.Size = new Size(178, 42);
                    lblScanAgain.Font = new Font(lblScanAgain.Font.FontFamily, 9);
                    lblScanAgain.Cursor = Cursors.Default;
                    lblScanAgain.ForeColor = Color.FromArgb(189, 189, 189);
                    lblRecommended.Visible = false;
                    lblFixNow.Visible = false;

                    lblOutdated.Text = "Hurray!! No Outdated Drivers Found on Your PC.";
                    lblOutdated.ForeColor = Color.Green;

                    Font font = new Font(lblOutOfDateValue.Font.FontFamily, 20, FontStyle.Bold);

                    lblOutOfDateValue.Text = "None";
                    lblOutOfDateValue.Font = font;

                    lblMissingValue.Text = "None";
                    lblMissingValue.Font = font;

                    // The count on the next line reads Common.mlstWhitelist after this call, so
                    // the order matters.
                    Common.stringToWhitelist(mSettings.whitelist);

                    // Example: 5 whitelist entries and uptoDate 30 show "35" as the up-to-date
                    // total.
                    lblUpToDateValue.Text = (Common.mlstWhitelist.Count + mScanCounts.uptoDate).ToString();
                    lblUpToDateValue.Font = font;

                    lblSideTotal.Visible = false;
                    
                }
            }

            // For registered users this heading replaces the one toggleControlsForRegistration set
            // during processRegistration.
            if (mIsRegd)
            {
                lblUpgrade.Text = "Renrerix Driver Updater Got You Covered";
                lblBenefit1.Text = "Enjoy smooth and high-quality System Sound";
                lblBenefit2.Text = "Experience fast Internet Connection";
                lblBenefit3.Text = "See clear PC Visuals and Essential Hardware Performance.";
            }

            // Registered users see the driver update and download rows inside panel5. Unregistered
            // users see the three benefit lines with ticks instead.
            picDriverUpdates.Visible = mIsRegd;
            picDriverDownloads.Visible = mIsRegd;


            lblRegd1.Visible = mIsRegd;
            lblRegd2.Visible = mIsRegd;

            lblRegd1Value.Visible = mIsRegd;
            lblRegd2Value.Visible = mIsRegd;


            lblBenefit1.Visible = !mIsRegd;
            lblBenefit2.Visible = !mIsRegd;
            lblBenefit3.Visible = !mIsRegd;

            picTick1.Visible = !mIsRegd;
            picTick2.Visible = !mIsRegd;
            picTick3.Visible = !mIsRegd;

            // Children of panel5 use coordinates relative to panel5, so the panel origin is
            // subtracted from the form coordinates of the tick. With picTick1 at (322,496) and
            // panel5 at (311,450), this gives Left 21 and Top 46+15 = 61.
            picDriverUpdates.Left = picTick1.Left - panel5.Left + 10;
            picDriverUpdates.Top = (picTick1.Top - panel5.Top) + 15;

            picDriverDownloads.Left = picTick2.Left - panel5.Left + 10;
            picDriverDownloads.Top = (picTick2.Top - panel5.Top) + 15;

            
            // Same conversion for the label. lblBenefit1 at (359,504) gives Left 48 and Top 64;
            // the value label below then sits 200 to the right, at Left 248.
            lblRegd1.Left = lblBenefit1.Left - panel5.Left;
            lblRegd1.Top = (lblBenefit1.Top - panel5.Top) + 10;

            lblRegd2.Left = lblBenefit2.Left - panel5.Left;
            lblRegd2.Top = (lblBenefit2.Top - panel5.Top) + 10;

            lblRegd1Value.Left = lblRegd1.Left + 200;
            lblRegd1Value.Top = lblRegd1.Top;

            lblRegd2Value.Left = lblRegd2.Left + 200;
            lblRegd2Value.Top = lblRegd2.Top;

            if (!mTollFreeGot)
            {
                // Started without awaiting; init carries on while the request runs on a pool
                // thread.
                getTollFree();
            }
        }
        /// <summary>
        /// Decides mIsRegd. An empty or null hash means unregistered. Otherwise expiresOn must be
        /// in yyyy-MM-dd form, or ParseExact throws. The expiry day itself still counts as
        /// registered. After expiry the stored whitelist is emptied, so counts show without
        /// whitelisted drivers. A true mIsDisabled overrides everything, and the buttons and texts
        /// are then updated.
        /// </summary>
        private void processRegistration()
        {
            REGISTRATION regn = Common.getRegistration();
            if ((regn.hash==null)||(regn.hash==""))
            {
                mIsRegd = false;
            }
            else
            {
                DateTime dtExpiry = DateTime.ParseExact(regn.expiresOn, "yyyy-MM-dd",
                     System.Globalization.CultureInfo.InvariantCulture);
                if (DateTime.Today <= dtExpiry)
                {
                    mIsRegd = true;
                }
                else
                {
                    mIsRegd = false;
                    SETTINGS settings = Common.getSettings();

                    //If registration expires, remove all whitelist passed documents and 
                    //display updates using Total Out of date.
                    settings.whitelist = "";
                    Common.saveSettings(settings);
                }
            }

            if (mIsDisabled)
            {
                mIsRegd = false;
            }
            toggleControlsForRegistration(mIsRegd);
        }
        /// <summary>
        /// Button visibility follows the argument, but the heading and benefit texts follow the
        /// mIsRegd field. Callers here always pass mIsRegd, so the two agree.
        /// </summary>
        public void toggleControlsForRegistration(bool isRegd)
        {
            if (isRegd)
            {
                btnActivate.Visible = false;
                btnUpgrade.Visible = false;
            }
            else
            {
                btnActivate.Visible = true;
                btnUpgrade.Visible = true;
            }
            if (mIsRegd)
            {
                lblUpgrade.Text = "With This Registered Version:";
                lblBenefit1.Text = "Enjoy smooth and high-quality System Sound";
                lblBenefit2.Text = "Experience fast Internet Connection";
                lblBenefit3.Text = "See clear PC Visuals and Essential Hardware Performance.";
            }
            else
            {
                lblUpgrade.Text = "Upgrade Benefits";
                lblBenefit1.Text = "Reduce Device Errors";
                lblBenefit2.Text = "Improve System Performance";
                lblBenefit3.Text = "Auto create System Restore Points";
            }


        }
        /// <summary>
        /// Copies the counts to the labels and computes the total. For example, 3 missing and 7
        /// outdated give mTotalErrors 10, while the side badge shows only the outdated 7.
        /// </summary>
        private void updateScanCountUI()
        {
            lblOutOfDateValue.Text = mScanCounts.outOfDate.ToString();
            lblMissingValue.Text = mScanCounts.missing.ToString();
            lblUpToDateValue.Text = mScanCounts.uptoDate.ToString();

            mTotalErrors = mScanCounts.missing + mScanCounts.outOfDate;

            lblSideTotal.Text = mScanCounts.outOfDate.ToString();

            lblLastScan.Text = "Last Scan: " + Common.getLastScanDate();
        }
        private void updateSystemInfoUI()
        {
            string sysInfo = mSystemInfo.osName + " " + mSystemInfo.osArch + " "
                + mSystemInfo.osServicePack + ", " + mSystemInfo.cpuName + " "
                + mSystemInfo.totalRAM + ", " + mSystemInfo.machineName;
        }
        
        public void btnUpdateNow_Click(Object sender, EventArgs e)
        {
            // Not forced: with errors already known and the report files present, this opens the
            // fix view instead of rescanning.
            doScan(false);
        }
        
        /// <summary>
        /// Scans when nothing was found before, when Common reports the report files missing, or
        /// when forced; otherwise it goes to fixNow. On the first -silentscan run, the scan form is
        /// sent to the tray along with this form if minimizeOnClose is "1", and is minimized
        /// otherwise.
        /// </summary>
        private void doScan(bool force)
        {
            if ((mTotalErrors == 0) || (Common.areFilesMissing()) || force == true)
            {
                this.Hide();
                scanForm = new frmScanning();
                scanForm.setMainForm(this);
                scanForm.init();

                if ((mParams == "-silentscan") && (!mSilentScanRun))
                {
                    mSilentScanRun = true;
                    if (mSettings.minimizeOnClose == "1")
                    {
                        // Show followed by Hide makes the scanning form load and then leaves it
                        // invisible, with only the tray icon on screen.
                        scanForm.Show();
                        scanForm.Hide();
                        this.Hide();
                        notifyIcon1.Visible = true;
                        this.ShowInTaskbar = false;
                    }
                    else
                    {
                        scanForm.Show();
                        scanForm.WindowState = FormWindowState.Minimized;
                    }
                }
                else
                {
                    scanForm.Show();
                }
            }
            else
            {
                fixNow();
            }
        }
        /// <summary>
        /// Opens frmDrivers without blocking, using the report read from Common, and hides this
        /// form. If the report files are missing it starts a fresh scan instead.
        /// </summary>
        public void fixNow()
        {
            if (!Common.areFilesMissing())
            {
                List<REPORTITEM> rep = Common.getReport();
                driversForm = new frmDrivers();
                driversForm.setMainForm(this);
                driversForm.setReport(rep);
                driversForm.init();
                driversForm.populateReport();
                this.Hide();
                driversForm.Show();
            }
            else
            {
                startScan();
            }
        }
        private void btnSettings_Click(object sender, EventArgs e)
        {
            this.Hide();
            settingsForm = new frmSettings();
            settingsForm.setMainForm(this);
            settingsForm.ShowDialog();
        }
        /// <summary>
        /// With "-unreg" it empties the whitelist, clears the stored registration and reprocesses
        /// it before any alert check. An alert switch shows its dialog only for unregistered users.
        /// The position saved last is what Activated restores.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            if (mParams == "-unreg")
            {
                mSettings = Common.getSettings();
                Common.mlstWhitelist.Clear();
                Common.saveSettings(mSettings);

                Common.clearRegistration();
                processRegistration();
            }
            mIsLoaded = true;
            Common.initAnalytics();
            if ((mParams == "-alert1")&&(!mIsRegd))
            {
                showAlert1();
            }
            else if ((mParams == "-alert2") && (!mIsRegd))
            {
                showAlert2();
            }
            else if ((mParams == "-alert3") && (!mIsRegd))
            {
                showAlert3();
            }

            // Activated restores from these only when mLeftX > 0, so a window at x = 0 or further
            // left is not moved back.
            Common.mLeftX = this.Left;
            Common.mTopY = this.Top;
        }
        
        /// <summary>
        /// Reloads the counts, but the early return tests mTotalErrors as last computed by
        /// updateScanCountUI or balloonTip. Unless the alert poll is already running, it saves the
        /// left edge and places the main window at x = -1200 before showing the dialog.
        /// </summary>
        public void showAlert1()
        {
            mScanCounts = Common.getScanCounts();
            if (mTotalErrors == 0) { return; }
            dlgAlert1 dlgAlt = new dlgAlert1();
            dlgAlt.init(mTotalErrors, this);
            if (!mAlertsInProgress)
            {
                mLeftPosSaved = this.Left;
                this.Left = -1200;
            }
            dlgAlt.Show();
        }

        /// <summary>
        /// Shows nothing unless the stored report has at least one item. Unlike the other alerts,
        /// the window is moved after the dialog is shown.
        /// </summary>
        public void showAlert2()
        {
            mScanCounts = Common.getScanCounts();
            if (mTotalErrors == 0) { return; }
            List<REPORTITEM> lstRep = Common.getReport();
            if ((lstRep != null)&&(lstRep.Count>0))
            {
                dlgAlert2 dlgAlt = new dlgAlert2();
                dlgAlt.init(this, mTotalErrors, lstRep);
                dlgAlt.Show();
                if (!mAlertsInProgress)
                {
                    mLeftPosSaved = this.Left;
                    this.Left = -1200;
                }
            }
        }
        public void showAlert3()
        {
            mScanCounts = Common.getScanCounts();
            if (mTotalErrors == 0) { return; }
            
            dlgAlert3 dlgAlt = new dlgAlert3();
            dlgAlt.init(this);
            if (!mAlertsInProgress)
            {
                mLeftPosSaved = this.Left;
                this.Left = -1200;
            }
            dlgAlt.Show();
            
        }
        private void toggleControls(bool flag)
        {
            btnSettings.Enabled = flag;
        }
        
        /// <summary>
        /// Three paths. A running scan cancels the close. An unregistered user with errors, and no
        /// suppression flag, is asked Yes/No, where No cancels. Otherwise, or after Yes, the app
        /// either stops analytics and exits, or hides to the tray with a balloon when minToTray is
        /// set.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (inProcess)
            {
                MessageBox.Show("Scanning is in process. Please wait..", APP_NAME);
                e.Cancel = true;
                return;
            }
            else if (!mIsRegd && mTotalErrors > 0 && !mAvoidClosingAlert)
            {
                if (MessageBox.Show("You have " + mTotalErrors.ToString() 
                    + " Outdated Drivers on Your System. "
                    + "Would You Like to Close Renrerix Driver Fixer without Fixing the Issues?",
                    APP_NAME, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    if (!minToTray)
                    {
                        Common.stopAnalytics();
                    }
                    else
                    {
                        this.Hide();
                        notifyIcon1.Visible = true;
                        this.ShowInTaskbar = false;
                        balloonTip();
                        // Cancelling keeps the form alive, so the tray menu can show it again.
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                if (!minToTray)
                {
                    Common.stopAnalytics();
                }
                else
                {
                    this.Hide();
                    notifyIcon1.Visible = true;
                    this.ShowInTaskbar = false;

                    balloonTip();

                    e.Cancel = true;
                }
            }
            mAvoidClosingAlert = false;
        }
        /// <summary>
        /// Recomputes the total from mScanCounts and shows the balloon only when it is above zero,
        /// asking for a 30000 ms display.
        /// </summary>
        public void balloonTip()
        {
            mTotalErrors = mScanCounts.missing + mScanCounts.outOfDate;

            if (mTotalErrors > 0)
            {
                notifyIcon1.BalloonTipTitle = mTotalErrors.ToString() + " outdated drivers need to be updated on your PC.";
                notifyIcon1.BalloonTipText = "Click here to update all drivers now";
                notifyIcon1.ShowBalloonTip(30000);
            }

        }
        /// <summary>
        /// Shows only the title and text; the address a click opens was already stored in
        /// mBroadcastURL by getBroadcast.
        /// </summary>
        public void balloonTipForBroadcast(string id, string title, string text, string url)
        {
            notifyIcon1.BalloonTipTitle = title;
            notifyIcon1.BalloonTipText = text;
            notifyIcon1.ShowBalloonTip(30000);
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing, so with minToTray set this hides to the tray instead of
            // exiting.
            this.Close();
        }

        private void lblUpToDateValue_Click(object sender, EventArgs e)
        {

        }
        private void lblMissingValue_Click(object sender, EventArgs e)
        {
            // Acts only when there is something to fix, so clicking a zero or placeholder count
            // does nothing.
            if ((mScanCounts.outOfDate > 0)||(mScanCounts.missing>0))
            {
                fixNow();
            }
        }
        /// <summary>
        /// The handler the designer wires to btnSettings. It opens settings without blocking and
        /// then hides this form.
        /// </summary>
        private void btnSettings_Click_1(object sender, EventArgs e)
        {
            settingsForm = new frmSettings();
            settingsForm.setMainForm(this);
            settingsForm.Show();
            this.Hide();
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            startScan();
        }
        /// <summary>
        /// Always starts a new scan, whatever the current counts are.
        /// </summary>
        private void startScan()
        {
            scanForm = new frmScanning();
            scanForm.setMainForm(this);
            scanForm.init();
            scanForm.Show();
            this.Hide();
        }
        private void frmMain_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            lastLocation = e.Location;
        }
        private void frmMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                // The new location is the old location minus the press offset plus the current
                // cursor offset. Pressing at (100,20) and moving to (130,25) shifts the window by
                // (+30,+5). Update repaints at once so the drag does not lag.
                this.Location = new Point(
                    (this.Location.X - lastLocation.X) + e.X, (this.Location.Y - lastLocation.Y) + e.Y);

                this.Update();
            }
        }
        private void frmMain_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        /// <summary>
        /// Acts only with errors present, matching init, which styles this label as a link only in
        /// that state.
        /// </summary>
        private void lblScanAgain_MouseClick(object sender, MouseEventArgs e)
        {
            if (mTotalErrors > 0)
            { 
                scanForm = new frmScanning();
                scanForm.setMainForm(this);
                scanForm.init();
                scanForm.Show();
                this.Hide();
            }
        }

        private void lblFixNow_Click(object sender, EventArgs e)
        {
           fixNow();
        }

        /// <summary>
        /// Each hover/leave pair swaps a button between its hover image and its normal image.
        /// </summary>
        private void btnActivate_MouseHover(object sender, EventArgs e)
        {
            btnActivate.Image = global::GalteVel.Properties.Resources.Activate_Now_hover;
        }

        private void btnActivate_MouseLeave(object sender, EventArgs e)
        {
            btnActivate.Image = global::GalteVel.Properties.Resources.Activate_Now;
        }

        private void btnSupport_MouseHover(object sender, EventArgs e)
        {
            btnSupport.Image = global::GalteVel.Properties.Resources.Support_hover1;
        }

        private void btnSupport_MouseLeave(object sender, EventArgs e)
        {
            btnSupport.Image = global::GalteVel.Properties.Resources.Support1;
        }

        private void btnAbout_MouseHover(object sender, EventArgs e)
        {
            btnAbout.Image = global::GalteVel.Properties.Resources.About_hover;
        }

        private void btnAbout_MouseLeave(object sender, EventArgs e)
        {
            btnAbout.Image = global::GalteVel.Properties.Resources.About1;
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            aboutForm = new frmAbout();
            aboutForm.setMainForm(this);
            this.Hide();
            aboutForm.Show();
        }

        /// <summary>
        /// Runs on every activation. It restores the saved position, rebuilds the UI through init,
        /// runs the one-time first-run or silent-scan handling, and starts whichever background
        /// timers have not started yet.
        /// </summary>
        private void frmMain_Activated(object sender, EventArgs e)
        {
            if (Common.mLeftX > 0)
            {
                this.Left = Common.mLeftX;
                this.Top = Common.mTopY;
            }

            init();


            // First run: forces start-at-startup and minimize-on-close, empties the whitelist,
            // removes the "DUP" run entry and creates the startup, delayed and idle scheduled
            // tasks. It then queues the two alert marker files, opens the welcome page and runs a
            // forced scan.
            if ((mParams=="-firstrun") && (!mStartParamsRun))
            {
                mStartParamsRun = true;
                mSettings = Common.getSettings();
                mSettings.runAtStartup = "1";
                mSettings.minimizeOnClose = "1";
                Common.mlstWhitelist.Clear();
                Common.saveSettings(mSettings);

                String runPath = "\"" + AppDomain.CurrentDomain.BaseDirectory + "Renrerix.exe" + "\"" + " -silentscan";


                Common.removeRunOnStartup("DUP"); //Remove legacy run entries.
                Common.createTaskForStartup();
                Common.createTaskForStartupWithDelay(10, Common.TASK_NAME_ALERT1, "-alert1");
                Common.createTaskForStartupWithDelay(30, Common.TASK_NAME_ALERT2, "-alert2");
                Common.createTaskForIdle(Common.TASK_NAME_ALERT3, "-alert3");

                // 30000 ms = 30 s until alert1.dup is written. 180000 ms below = 3 min until
                // alert2.dup is written.
                mTimCreateAlert1 = new System.Windows.Forms.Timer();
                mTimCreateAlert1.Tick += MTimCreateAlert1_Tick;
                mTimCreateAlert1.Interval = 30000;
                mTimCreateAlert1.Start();

                mTimCreateAlert2 = new System.Windows.Forms.Timer();
                mTimCreateAlert2.Tick += MTimCreateAlert2_Tick;
                mTimCreateAlert2.Interval = 180000;
                mTimCreateAlert2.Start();




                System.Diagnostics.Process.Start(URL_POST_INSTALL);

                // Forced, so a scan runs even though counts from an earlier install may exist.
                doScan(true);

            }
            else if ((mParams == "-silentscan")&&(!mSilentScanRun))
            {
                mSilentScanRun = true;
                
                if (mSettings.minimizeOnClose == "1")
                {
                    this.Hide();
                    notifyIcon1.Visible = true;
                    this.ShowInTaskbar = false;

                }
                else
                {
                    this.Show();
                    this.WindowState = FormWindowState.Minimized;
                }

            }
            if (!mBroadcastHasBeenChecked)
            {
                mTimBroadcast = new System.Windows.Forms.Timer();
                mTimBroadcast.Tick += MTimBroadcast_Tick;
                // 3000 ms delay. The tick stops the timer, so it fires once.
                mTimBroadcast.Interval = 3 * 1000;
                mTimBroadcast.Start();
            }
            // Only registered copies ask the server for license status, 100 ms after activation.
            if (mIsRegd && !mDisabledHasBeenChecked)
            {
                mTimDisabled = new System.Windows.Forms.Timer();
                mTimDisabled.Tick += MTimDisabled_Tick;
                mTimDisabled.Interval = 100;
                mTimDisabled.Start();
            }
            // Every 60000 ms = 1 min the poll looks for alert marker files. The flag keeps a
            // second poll from starting on later activations.
            if (!mIsRegd && !mAlertsInProgress)
            {
                mTimAlerts = new System.Windows.Forms.Timer();
                mTimAlerts.Tick += MTimAlerts_Tick;
                mTimAlerts.Interval = 60 * 1000;
                mTimAlerts.Start();
                mAlertsInProgress = true;
            }
        }

        private void MTimCreateAlert1_Tick(object sender, EventArgs e)
        {
            string tmpPath = Path.GetTempPath();
            string filePath = tmpPath + "alert1.dup";
            // Writes the marker that MTimAlerts_Tick later consumes, then stops, so it is written
            // only once.
            System.IO.File.WriteAllText(filePath, "alert1");
            mTimCreateAlert1.Enabled = false;
        }

        private void MTimCreateAlert2_Tick(object sender, EventArgs e)
        {
            string tmpPath = Path.GetTempPath();
            string filePath = tmpPath + "alert2.dup";
            System.IO.File.WriteAllText(filePath, "alert2");
            mTimCreateAlert2.Enabled = false;
        }

        /// <summary>
        /// Checks alert1, then alert2, then alert3, and shows at most one alert per tick. Deleting
        /// the file consumes it. If alert1.dup and alert2.dup both exist, alert1 shows this minute
        /// and alert2 the next.
        /// </summary>
        private void MTimAlerts_Tick(object sender, EventArgs e)
        {
            string tmpPath = Path.GetTempPath();
            string filePath = tmpPath + "alert1.dup";
            if (System.IO.File.Exists(filePath))
            {
                System.IO.File.Delete(filePath);
                showAlert1();
            }
            else
            {
                filePath = tmpPath + "alert2.dup";
                if (System.IO.File.Exists(filePath))
                {
                    System.IO.File.Delete(filePath);
                    showAlert2();
                }
                else
                {
                    filePath = tmpPath + "alert3.dup";
                    if (System.IO.File.Exists(filePath))
                    {
                        System.IO.File.Delete(filePath);
                        showAlert3();
                    }
                }
            }
        }

        private void MTimDisabled_Tick(object sender, EventArgs e)
        {
            // Stopped before the request starts, so the check runs once per timer. The async call
            // is not awaited.
            mTimDisabled.Enabled = false;
            getDisabledStatus();
        }

        private void MTimBroadcast_Tick(object sender, EventArgs e)
        {
            mTimBroadcast.Enabled = false;
            getBroadcast();
        }
        /// <summary>
        /// Reads at least four newline-separated lines: id, title, text and address. A balloon
        /// shows only when the address is non-empty and the id differs from the last one stored,
        /// which is then saved, so each broadcast appears once. Fewer than four lines, or any
        /// request error, shows nothing.
        /// </summary>
        public async Task getBroadcast()
        {
            string regnStatus = "n";
            if (mIsRegd)
            {
                regnStatus = "y";
            }

            mBroadcastHasBeenChecked = true;
            
            await Task.Run(() => {
                // ServicePointManager is process-wide, so this TLS 1.2 setting applies to every
                // later request in the app.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(URL_GET_BROADCAST + regnStatus);
                req.Method = "GET";
                req.Headers.Add("Authorization-Token", "asdsd");
                WebResponse response = null;
                try
                {
                    // Any exception leaves response null, and the method then ends quietly.
                    response = (HttpWebResponse)req.GetResponse();
                }
                catch (Exception) { }
                if (response != null)
                {
                    var streamReader = new StreamReader(response.GetResponseStream());
                    string sResponse = streamReader.ReadToEnd();
                    response.Close();
                    string[] svs = sResponse.Split('\n');

                    if (svs.Length < 4)
                    {
                        this.BeginInvoke((Action)(() =>
                        {

                        }));
                        return;
                    }
                    string line1 = svs[0];
                    string line2 = svs[1];
                    string line3 = svs[2];
                    string line4 = svs[3];

                    if ((line4 != null) && (line4 != "") && (line1 != Common.getLastBroadcastId()))
                    {
                        Common.updateBroadcastId(line1);
                        mBroadcastInProgress = true;
                        mBroadcastURL = line4;
                        // The balloon is raised through BeginInvoke because this code runs on a
                        // pool thread and the NotifyIcon belongs to the UI thread.
                        this.BeginInvoke((Action)(() =>
                        {
                            balloonTipForBroadcast(line1, line2, line3, line4);
                        }));
                    }

                    
                }
            });
        }


        /// <summary>
        /// Requests URL_TOLL_FREE on a pool thread; any request failure is swallowed and leaves
        /// response null.
        /// </summary>
        public async Task getTollFree()
        {
            await Task.Run(() => {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(URL_TOLL_FREE);
                req.Method = "GET";
                req.Headers.Add("Authorization-Token", "asdsd");
                WebResponse response = null;
                try
                {
                    response = (HttpWebResponse)req.GetResponse();
                }
                catch (Exception) { }
                if (response != null)
                {
                    var streamReader = new StreamReader(response.GetResponseStream());
                    string sResponse = streamReader.ReadToEnd().Trim();
                    response.Close();
                    this.BeginInvoke((Action)(() =>
                    {
                        
                    }));
                }
            });
        }

        /// <summary>
        /// The hash is read on the UI thread before Task.Run. The JSON reply carries status,
        /// message and license_remaining. Either "success" with a negative remaining count or
        /// "disabled" marks the app disabled, tells the user, clears the whitelist and
        /// registration, and reprocesses it, which keeps mIsRegd false.
        /// </summary>
        public async Task getDisabledStatus()
        {
            string hash = Common.getRegistration().hash;
            
            await Task.Run(() => {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                HttpWebRequest req = (HttpWebRequest)WebRequest.Create("https://www.vendor.example/api/license-remaining?hash_key=" + hash);
                req.Method = "GET";
                req.Headers.Add("Authorization", Common.HEADER_AUTH_VALUE);
                WebResponse response = null;
                // Set before the request, so a failed request is not retried on later activations.
                mDisabledHasBeenChecked = true;
                try
                {
                    response = (HttpWebResponse)req.GetResponse();
                }
                catch (Exception) { }
                if (response != null)
                {
                    var streamReader = new StreamReader(response.GetResponseStream());
                    string sResponse = streamReader.ReadToEnd();
                    dynamic jv = JsonConvert.DeserializeObject(sResponse);
                    string status = jv["status"];
                    string message = jv["message"];
                    string remaining = jv["license_remaining"];

                    if ((status == "success") && (remaining != ""))
                    {
                        // "-1" counts as expired, while "0" or "12" keep the license active.
                        // Convert.ToInt16 accepts -32768 to 32767.
                        if (Convert.ToInt16(remaining) < 0)
                        {
                            this.BeginInvoke((Action)(() =>
                            {
                                mIsDisabled = true;
                                MessageBox.Show("Your License for Renrerix Driver Fixer has expired.\nKindly renew it.", APP_NAME);
                                mIsRegd = false;
                                toggleControlsForRegistration(mIsRegd);
                                mSettings = Common.getSettings();
                                Common.mlstWhitelist.Clear();
                                Common.saveSettings(mSettings);
                                Common.clearRegistration();
                                processRegistration();
                            }));
                            return;
                        }
                        else
                        {
                            mIsDisabled = false;
                        }
                    }
                    else if (status == "disabled")
                    {
                        this.BeginInvoke((Action)(() =>
                        {
                            mIsDisabled = true;
                            MessageBox.Show("Your License for Renrerix Driver Fixer has been disabled.\nKindly contact support for more information.", APP_NAME);
                            mIsRegd = false;
                            toggleControlsForRegistration(mIsRegd);
                            mSettings = Common.getSettings();
                            Common.mlstWhitelist.Clear();
                            Common.saveSettings(mSettings);
                            Common.clearRegistration();
                            processRegistration();
                        }));
                    }
                    
                }
            });
        }
        /// <summary>
        /// The register dialog is modal, so registration is reprocessed only after it closes,
        /// picking up any new state it stored.
        /// </summary>
        public void btnUpgrade_Click(object sender, EventArgs e)
        {
            dlgRegister dlg = new dlgRegister();
            dlg.ShowDialog();
            processRegistration();
        }

        private void btnSupport_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://vendor.example/support/");
        }

        /// <summary>
        /// Opens the order page and also shows the about form with its registration popup, hiding
        /// this form.
        /// </summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example/order");


            aboutForm = new frmAbout();
            aboutForm.setMainForm(this);
            this.Hide();
            aboutForm.Show();
            aboutForm.showRegnPopup();
        }

        /// <summary>
        /// Does nothing while any child form is visible, so only one app window is on screen at a
        /// time; otherwise it restores the taskbar entry and shows this form.
        /// </summary>
        private void toolStripMenuItemShowApp_Click(object sender, EventArgs e)
        {
            if ((aboutForm != null) && (aboutForm.Visible) ||
                (settingsForm != null) && (settingsForm.Visible) || 
                (scanForm != null) && (scanForm.Visible) ||
                (driversForm != null) && (driversForm.Visible))
            { return; }
            this.ShowInTaskbar = true;
            this.Show();
        }

        private void toolStripMenuItemQuitApp_Click(object sender, EventArgs e)
        {
            // Clearing minToTray makes FormClosing take its exit path. An unregistered user with
            // errors is still asked first.
            minToTray = false;
            this.Close();
        }

        private void frmMain_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            aboutForm = new frmAbout();
            aboutForm.setMainForm(this);
            this.Hide();
            aboutForm.Show();
            aboutForm.callCheckUpdate();
        }

        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// A left click opens the same menu at the cursor; right clicks use the ContextMenuStrip
        /// that init attached.
        /// </summary>
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left))
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void lblScanAgain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After a broadcast balloon, the stored address opens only if it parses as an absolute
        /// http or https URI. Any other balloon click runs doScan(false). The flag is cleared
        /// first, so a later scan balloon is not taken for a broadcast.
        /// </summary>
        private void notifyIcon1_BalloonTipClicked(object sender, EventArgs e)
        {
            if (mBroadcastInProgress)
            {
                mBroadcastInProgress = false;
                Uri broadcastUri;
                if (Uri.TryCreate(mBroadcastURL.Trim(), UriKind.Absolute, out broadcastUri)
                    && (broadcastUri.Scheme == Uri.UriSchemeHttp || broadcastUri.Scheme == Uri.UriSchemeHttps))
                {
                    System.Diagnostics.Process.Start(broadcastUri.AbsoluteUri);
                }
            }
            else
            {
                doScan(false);
            }
        }

        private void notifyIcon1_BalloonTipClosed(object sender, EventArgs e)
        {
            // A balloon that closes without a click drops the broadcast, so a later click is
            // handled as a scan prompt.
            mBroadcastInProgress = false;
        }

        private void lblOutOfDateValue_Click(object sender, EventArgs e)
        {
            if ((mScanCounts.outOfDate > 0) || (mScanCounts.missing > 0))
            {
                fixNow();
            }
        }

        private void lblOutOfDateValue_MouseHover(object sender, EventArgs e)
        {
            // The hand cursor is set only when there are counts to act on, matching the click
            // handler.
            if ((mScanCounts.outOfDate > 0) || (mScanCounts.missing > 0))
            {
                lblOutOfDateValue.Cursor = Cursors.Hand;
            }
        }

        private void lblMissingValue_MouseHover(object sender, EventArgs e)
        {
            if ((mScanCounts.outOfDate > 0) || (mScanCounts.missing > 0))
            {
                lblMissingValue.Cursor = Cursors.Hand;
            }
        }

        private void btnOverview_MouseHover(object sender, EventArgs e)
        {
            btnOverview.Image = global::GalteVel.Properties.Resources.Overview_H;
        }

        private void btnScan_MouseHover(object sender, EventArgs e)
        {
            btnScan.Image = global::GalteVel.Properties.Resources.SCAN_H_png;
        }

        private void btnUpdate_MouseHover(object sender, EventArgs e)
        {
            btnUpdate.Image = global::GalteVel.Properties.Resources.Update_H_png;
        }

        private void btnSettings_MouseHover(object sender, EventArgs e)
        {
            btnSettings.Image = global::GalteVel.Properties.Resources.Settings_H_png;
        }
        private void btnOverview_MouseLeave(object sender, EventArgs e)
        {
            btnOverview.Image = global::GalteVel.Properties.Resources.Overview_S;
        }

        private void btnScan_MouseLeave(object sender, EventArgs e)
        {
            btnScan.Image = global::GalteVel.Properties.Resources.SCAN_N_png;
        }

        private void btnUpdate_MouseLeave(object sender, EventArgs e)
        {
            btnUpdate.Image = global::GalteVel.Properties.Resources.Update_N_png;
        }

        private void btnSettings_MouseLeave(object sender, EventArgs e)
        {
            btnSettings.Image = global::GalteVel.Properties.Resources.Settings_N_png;
        }

        private void panelHeader_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                // Same drag arithmetic as frmMain_MouseMove, with offsets taken inside the header
                // panel.
                this.Location = new Point(
                    (this.Location.X - lastLocation.X) + e.X, (this.Location.Y - lastLocation.Y) + e.Y);

                this.Update();
            }
        }

        private void panelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
            // Only the header drag saves the position to Common, which Activated then restores; a
            // drag on the form body is not saved.
            Common.mLeftX = this.Left;
            Common.mTopY = this.Top;
        }

        private void panelHeader_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            lastLocation = e.Location;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnClose_MouseHover(object sender, EventArgs e)
        {
            btnClose.Image = global::GalteVel.Properties.Resources.close_H;
        }

        private void btnClose_MouseLeave(object sender, EventArgs e)
        {
            btnClose.Image = global::GalteVel.Properties.Resources.close_N;
        }

        private void btnMin_MouseHover(object sender, EventArgs e)
        {
            btnMin.Image = global::GalteVel.Properties.Resources.min_H;
        }

        private void btnMin_MouseLeave(object sender, EventArgs e)
        {
            btnMin.Image = global::GalteVel.Properties.Resources.min_N;
        }

        private void btnUpgrade_MouseHover(object sender, EventArgs e)
        {
            btnUpgrade.Image = global::GalteVel.Properties.Resources.Upgrade_now_H;
        }

        private void btnUpgrade_MouseLeave(object sender, EventArgs e)
        {
            btnUpgrade.Image = global::GalteVel.Properties.Resources.Upgrade_now_N;
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }

        private void btnUpdateNow_MouseHover(object sender, EventArgs e)
        {
            btnUpdateNow.Image = global::GalteVel.Properties.Resources.Fix_Now_H;
        }

        private void btnUpdateNow_MouseLeave(object sender, EventArgs e)
        {
            btnUpdateNow.Image = global::GalteVel.Properties.Resources.Fix_Now_N;
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lets other forms suppress the "close without fixing" question for the next close only.
        /// </summary>
        public void setAvoidClosingAlert(bool flag)
        {
            mAvoidClosingAlert = flag;
        }
        public bool getAvoidClosingAlert()
        {
            return mAvoidClosingAlert;
        }
    }
}
