/*
 * Shows the drivers a scan reported as out of date and runs the update of one driver at a time.
 * The caller sets frmMain and the report, then calls init: if Common reports missing files it
 * hands straight off to a new scan; otherwise it reads registration, system info and counts, and
 * shows the totals. populateUI builds one row of four panels per outdated driver, and clicking a
 * row's Update label stores that driver in fields and, for registered users, starts fixDriver.
 * That method runs a bridge process that writes a download URL to a temp .dat file, downloads the
 * file with WebClient, and the completion handler calls runDriverInstaller. inProcess blocks
 * closing while this runs, and defaultCloseAction plus the two show flags decide which form
 * appears once this one closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net;
using System.Threading.Tasks;
using System.Globalization;

namespace GalteVel
{
    public partial class frmDrivers : Form
    {
        /// <summary>
        /// Rows handed in by setReport; populateUI uses only the rows that are not categories and
        /// whose stat is "1".
        /// </summary>
        List<REPORTITEM> mReport = new List<REPORTITEM>();
        /// <summary>
        /// These three fields hold the driver picked by the last Update click, parsed from the row
        /// tag. runDriverInstaller reads mDriverKey only after the download finishes, so they must
        /// stay unchanged between the click and the install.
        /// </summary>
        string mCategoryId = "";
        string mDriverName = "";
        string mDriverKey = "";

        /// <summary>
        /// When true, closing this form shows frmMain again. Each navigation handler clears it
        /// before calling Close so that FormClosing takes another branch instead.
        /// </summary>
        bool defaultCloseAction = true;
        /// <summary>
        /// Full temp path of the file being downloaded. It is kept in a field because the download
        /// completion handler gets no path from its event arguments.
        /// </summary>
        string mDownloadFile = "";

        /// <summary>
        /// Whitelisted driver keys, each stored as both key and value so ContainsKey works as a
        /// fast set lookup. whitelistToDictionary fills it.
        /// </summary>
        Dictionary<string, string> mDictWhitelist = new Dictionary<string, string>();
        SYSTEMINFO mSystemInfo = null;
        SCANCOUNT mScanCounts = null;
        /// <summary>
        /// Window-drag state: mouseDown is set between press and release, and lastLocation is the
        /// cursor offset inside the control at the moment of the press.
        /// </summary>
        bool mouseDown;
        System.Drawing.Point lastLocation;
        private const string APP_NAME = "Renrerix Driver Fixer";
        private frmMain frmMain = null;
        /// <summary>
        /// True from the Update click until the download fails, the bridge fails, or the download
        /// completes. While it is set, FormClosing cancels every close.
        /// </summary>
        private bool inProcess = false;
        /// <summary>
        /// Read only by FormClosing after defaultCloseAction has been cleared. Together they select
        /// the About form and its update check in place of the other close paths.
        /// </summary>
        private bool showAboutAfterClose = false;
        private bool showCheckUpdateAlso = false;
        /// <summary>
        /// Reset at the start of each fixDriver run. The completion handler sets it so that the
        /// installer for a download is launched at most once.
        /// </summary>
        bool mStartedInstaller = false;
        /// <summary>
        /// Set by processRegistration. It decides whether an Update click opens the register dialog
        /// or starts the download, and whether whitelisted drivers are hidden from the list.
        /// </summary>
        bool mIsRegd = false;
        public frmDrivers()
        {
            // Reading this.Handle forces the window handle to be created here. Adding
            // WS_EX_COMPOSITED to the extended style makes Windows paint the form and its children
            // double-buffered, which cuts flicker when many row panels are added to panelList.
            InitializeComponent();
            this.Icon = GalteVel.Properties.Resources.renrerix1;
            int initialStyle = NativeWinAPI.GetWindowLong(this.Handle, NativeWinAPI.GWL_EXSTYLE);
            initialStyle |= NativeWinAPI.WS_EX_COMPOSITED;
            NativeWinAPI.SetWindowLong(this.Handle, NativeWinAPI.GWL_EXSTYLE, initialStyle);
        }

        /// <summary>
        /// Must be called before init or any close. processRegistration and FormClosing both
        /// dereference frmMain without a null check.
        /// </summary>
        public void setMainForm(frmMain f)
        {
            frmMain = f;
        }

        /// <summary>
        /// Only the reference is stored, so the caller's list is what populateUI walks. It has to
        /// be set before populateUI or populateReport runs.
        /// </summary>
        public void setReport(List<REPORTITEM> report)
        {
            mReport = report;
        }

        public void init()
        {
            // With files missing, startScan opens the scanning form and closes this one, so
            // registration and totals are skipped altogether.
            if (Common.areFilesMissing())
            {
                startScan();
                return;
            }
            processRegistration();
            mSystemInfo = Common.getSysInfo();
            mScanCounts = Common.getScanCounts();
            viewTotals();
        }

        /// <summary>
        /// Counts are read fresh from Common instead of from mScanCounts. The total is missing plus
        /// out of date, so 3 missing and 7 out of date shows 10. The side badge is hidden at zero,
        /// but the title still reads "0 outdated drivers found…".
        /// </summary>
        void viewTotals()
        {
            SCANCOUNT sc = Common.getScanCounts();
            int tot = sc.missing + sc.outOfDate;
            if (tot > 0)
            {
                lblSideTotal.Text = tot.ToString();
                lblSideTotal.Visible = true;
            }
            else
            {
                lblSideTotal.Visible = false;
            }
            lblOutdatedTitle.Text = tot.ToString() + " outdated drivers found on your Computer";
            lblLastScan.Text = "Last Scan: " + Common.getLastScanDate();
        }

        void processRegistration()
        {
            REGISTRATION reg = Common.getRegistration();
            // A null or empty hash means unregistered and shows the upgrade footer. When a hash is
            // present, expiresOn must be in yyyy-MM-dd form or ParseExact throws, and the user
            // counts as registered only if that date is today or later.
            if ((reg.hash == null) || (reg.hash == ""))
            {
                //not registered
                mIsRegd = false;
                panelFooter.Visible = true;
            }
            else
            {
                DateTime dt = DateTime.ParseExact(reg.expiresOn, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                if (dt >= DateTime.Today)
                {
                    //active
                    mIsRegd = true;
                    panelFooter.Visible = false;
                    // With the footer hidden, the list is stretched from its designer height of
                    // 370 to 475 to take the freed space.
                    panelList.Height = 475;
                }
            }
            // A disabled app overrides any valid registration. Because this check runs last, it
            // wins over both branches above.
            if (frmMain.isAppDisabled())
            {
                mIsRegd = false;
                panelFooter.Visible = true;
            }
            btnActivate.Visible = !mIsRegd;
        }

        /// <summary>
        /// Each row is 85 px high and made of four panels at x = 5, 255, 425 and 595, with widths
        /// 250, 170, 170 and 120, lined up under the Driver Details, Version, Driver Age and Status
        /// header labels. Backgrounds alternate between gray and white.
        /// </summary>
        public void populateUI()
        {
            Color fColorGray = Color.FromArgb(243, 243, 243);
            Color fColorWhite = Color.FromArgb(255, 255, 255);
            Color cGreen = Color.FromArgb(31, 222, 118);
            Color cRed = Color.FromArgb(222, 70, 31);
            Color cDarkBlue = Color.FromArgb(77, 84, 80);
            Color cColor1 = Color.FromArgb(31, 222, 118);
            Color cColor2 = Color.FromArgb(226, 198, 32);
            Color cColor3 = Color.FromArgb(222, 70, 31);

            int index = 1;
            Color colBg = fColorGray;
            Font fontNormal = new Font("Arial", 9, FontStyle.Regular);
            Font fontFooter = new Font("Arial", 7, FontStyle.Underline);
            Font fontUpdate = new Font("Arial", 10, FontStyle.Bold);
            string appPath = AppDomain.CurrentDomain.BaseDirectory;
            // These three bitmaps are loaded once, from the dimages folder next to the executable,
            // and shared by every row. The Bitmap constructor throws if any of the files is
            // missing.
            Bitmap bUpdateIcon = new Bitmap(appPath + "dimages/driverrefresh.bmp");
            Bitmap bVerColorBar = new Bitmap(appPath + "dimages/color.png");
            Bitmap bVerStar = new Bitmap(appPath + "dimages/point.png");
            // Clearing first means a second call rebuilds the list instead of stacking new rows on
            // top of the old ones.
            panelList.Controls.Clear();

            int cntGood = 0;
            int cntBad = 0;
            int rowTop = 1;
            foreach (REPORTITEM i in mReport)
            {
                if (i.isCategory) { continue; }
                if (i.stat != "1") { continue; }

                // Only registered users have whitelisted drivers hidden. For an unregistered user
                // every stat "1" row is shown, even if it is in the whitelist.
                if (mIsRegd)
                {
                    string appkey = i.driverKey;
                    if (mDictWhitelist.ContainsKey(appkey))
                    {
                        cntGood++;
                        continue;
                    }
                }
                string imgIcon = appPath + "dimages/" + i.imagePath;
                // A null, empty or "blank.bmp" image name falls back to the sound-card icon, so
                // every row gets an image file that exists in dimages.
                if ((i.imagePath == null) || (i.imagePath == "") || (i.imagePath == "blank.bmp"))
                {
                    imgIcon = appPath + "dimages/sound-card.bmp";
                }
                Bitmap img = new Bitmap(imgIcon);
                cntBad++;
                string installedDate = "";
                int ageInYears = 0;
                // newDate must be exactly yyyyMMdd, and oldDate too when present; any other form
                // makes ParseExact throw and stops the whole rebuild.
                DateTime dtNew = DateTime.ParseExact(i.newDate, "yyyyMMdd", CultureInfo.InvariantCulture);
                string availDate = dtNew.ToString("dd MMM yyyy");
                if ((i.oldDate != null) && (i.oldDate != ""))
                {
                    DateTime dtOld = DateTime.ParseExact(i.oldDate, "yyyyMMdd", CultureInfo.InvariantCulture);
                    installedDate = dtOld.ToString("dd MMM yyyy");
                    TimeSpan span = dtNew - dtOld;
                    // Adding the span to 1 Jan of year 1 and subtracting 1 from the resulting year
                    // gives whole elapsed years. For example, 20150301 to 20180215 is 1082 days,
                    // which lands in year 3, so years is 2.
                    int years = (new DateTime(1, 1, 1) + span).Year - 1;
                    // The age is clamped to 1–5 so it always maps to one star position: five or
                    // more years gives 5, under a year counts as 1, and a missing oldDate is
                    // treated as 5 with "N.A" shown as the installed date.
                    if (years >= 5)
                    {
                        ageInYears = 5;
                    }
                    else if ((years >= 1) && (years <= 4))
                    {
                        ageInYears = years;
                    }
                    else
                    {
                        ageInYears = 1;
                    }
                }
                else
                {
                    installedDate = "N.A";
                    ageInYears = 5;
                }

                // index starts at 1, so the first row is gray and the rows alternate from there.
                // The row position itself comes from rowTop, not from index.
                if (index % 2 == 0)
                {
                    colBg = fColorWhite;
                }
                else
                {
                    colBg = fColorGray;
                }
                Panel p1 = new Panel();
                p1.BackColor = colBg;
                p1.Left = 5;
                p1.Top = rowTop;
                p1.Width = 250;
                p1.Height = 85;

                PictureBox iconPic = new PictureBox();
                iconPic.Left = 10;
                iconPic.Top = 15;
                iconPic.Image = img;
                iconPic.SizeMode = PictureBoxSizeMode.StretchImage;
                iconPic.Width = 25;
                iconPic.Height = 25;
                p1.Controls.Add(iconPic);

                Label driverName = new Label();
                driverName.Left = 50;
                driverName.Top = 10;
                driverName.Width = 160;
                driverName.Height = 100;
                if ((i.name == null) || (i.name == ""))
                {
                    driverName.Text = "Unknown driver name";
                }
                else
                {
                    driverName.Text = i.name;
                }
                driverName.Font = fontNormal;
                p1.Controls.Add(driverName);

                Panel p2 = new Panel();
                p2.BackColor = colBg;
                p2.Left = 255;
                p2.Top = rowTop;
                p2.Width = 170;
                p2.Height = 85;

                Label instVer = new Label();
                instVer.Left = 10;
                instVer.Top = 10;
                instVer.Width = 55;
                instVer.Height = 20;
                instVer.Text = "Installed:";
                p2.Controls.Add(instVer);

                Label avaVer = new Label();
                avaVer.Left = 10;
                avaVer.Top = 30;
                avaVer.Width = 55;
                avaVer.Height = 20;
                avaVer.Text = "Available:";
                p2.Controls.Add(avaVer);

                Label instDate = new Label();
                instDate.Left = 65;
                instDate.Top = 10;
                instDate.Width = 70;
                instDate.Height = 20;
                instDate.Text = installedDate;
                instDate.ForeColor = cRed;
                p2.Controls.Add(instDate);

                Label avaDate = new Label();
                avaDate.Left = 65;
                avaDate.Top = 30;
                avaDate.Width = 70;
                avaDate.Height = 20;
                avaDate.Text = availDate;
                avaDate.ForeColor = cGreen;
                p2.Controls.Add(avaDate);

                Label footerLabel = new Label();
                footerLabel.Left = 10;
                footerLabel.Top = 48;
                footerLabel.Width = 65;
                footerLabel.Height = 20;
                footerLabel.Text = "Learn More";
                footerLabel.ForeColor = cDarkBlue;
                footerLabel.Font = fontFooter;
                footerLabel.Cursor = Cursors.Hand;

                Label spacer1 = new Label();
                spacer1.Left = 75;
                spacer1.Top = 48;
                spacer1.Width = 10;
                spacer1.Height = 20;
                spacer1.Text = "|";
                spacer1.ForeColor = cDarkBlue;
                spacer1.Font = fontFooter;

                Label footerIgnoreLabel = new Label();
                footerIgnoreLabel.Left = 85;
                footerIgnoreLabel.Top = 48;
                footerIgnoreLabel.Width = 65;
                footerIgnoreLabel.Height = 20;
                footerIgnoreLabel.Text = "Ignore";
                footerIgnoreLabel.ForeColor = cDarkBlue;
                footerIgnoreLabel.Font = fontFooter;
                footerIgnoreLabel.Cursor = Cursors.Hand;

                Panel p3 = new Panel();
                p3.BackColor = colBg;
                p3.Left = 425;
                p3.Top = rowTop;
                p3.Width = 170;
                p3.Height = 85;

                PictureBox verAgeStar = new PictureBox();
                // The star's x position is 10 + 25 × (age − 1), so age 3 gives 60. It sits just
                // above the 135 px color bar at y 25.
                if (ageInYears == 1)
                {
                    verAgeStar.Left = 10;
                }
                else if (ageInYears == 2)
                {
                    verAgeStar.Left = 35;
                }
                else if (ageInYears == 3)
                {
                    verAgeStar.Left = 60;
                }
                else if (ageInYears == 4)
                {
                    verAgeStar.Left = 85;
                }
                else if (ageInYears == 5)
                {
                    verAgeStar.Left = 110;
                }
                verAgeStar.Top = 17;
                verAgeStar.Image = bVerStar;
                verAgeStar.SizeMode = PictureBoxSizeMode.StretchImage;
                verAgeStar.Width = 16;
                verAgeStar.Height = 10;
                p3.Controls.Add(verAgeStar);

                PictureBox verAgeBar = new PictureBox();
                verAgeBar.Left = 10;
                verAgeBar.Top = 25;
                verAgeBar.Image = bVerColorBar;
                verAgeBar.SizeMode = PictureBoxSizeMode.StretchImage;
                verAgeBar.Width = 135;
                verAgeBar.Height = 20;
                p3.Controls.Add(verAgeBar);

                // The three legend labels sit under the bar at x 10, 55 and 115, in the same
                // colors as the bar's ends and middle.
                Label cLabel1 = new Label();
                cLabel1.Left = 10;
                cLabel1.Top = 47;
                cLabel1.Width = 40;
                cLabel1.Height = 100;
                cLabel1.Text = "Old";
                cLabel1.ForeColor = cColor1;

                Label cLabel2 = new Label();
                cLabel2.Left = 55;
                cLabel2.Top = 47;
                cLabel2.Width = 50;
                cLabel2.Height = 100;
                cLabel2.Text = "Very Old";
                cLabel2.ForeColor = cColor2;

                Label cLabel3 = new Label();
                cLabel3.Left = 115;
                cLabel3.Top = 47;
                cLabel3.Width = 50;
                cLabel3.Height = 100;
                cLabel3.Text = "Legacy";
                cLabel3.ForeColor = cColor3;

                p3.Controls.Add(cLabel1);
                p3.Controls.Add(cLabel2);
                p3.Controls.Add(cLabel3);

                Panel p4 = new Panel();
                p4.BackColor = colBg;
                p4.Left = 595;
                p4.Top = rowTop;
                p4.Width = 120;
                p4.Height = 85;

                PictureBox updatePic = new PictureBox();
                updatePic.Left = 10;
                updatePic.Top = 25;
                updatePic.Image = bUpdateIcon;
                updatePic.SizeMode = PictureBoxSizeMode.StretchImage;
                updatePic.Width = 25;
                updatePic.Height = 25;
                p4.Controls.Add(updatePic);

                Label updateLabel = new Label();
                updateLabel.Left = 45;
                updateLabel.Top = 32;
                updateLabel.Width = 120;
                updateLabel.Height = 100;
                updateLabel.Text = "Update";
                updateLabel.ForeColor = cRed;
                updateLabel.Font = fontUpdate;
                // The tag packs categoryId|name|driverKey. UpdateClick recovers the parts by
                // position after splitting on '|', so none of the three may contain '|'.
                updateLabel.Tag = i.categoryId + "|" + i.name + "|" + i.driverKey;
                updateLabel.Cursor = Cursors.Hand;
                // Every row's label shares this one handler, which tells the rows apart only by
                // the sender's Tag.
                updateLabel.Click += UpdateClick;
                p4.Controls.Add(updateLabel);

                panelList.Controls.Add(p1);
                panelList.Controls.Add(p2);
                panelList.Controls.Add(p3);
                panelList.Controls.Add(p4);

                // Rows are stacked with no gap: the first starts at y 1, the second at 86, and so
                // on. panelList's AutoScroll adds a scrollbar once they overflow its height.
                rowTop += 85;

                index++;
            }
        }


        public void populateReport()
        {
            // Only delegates to populateUI; it exists as a second public entry point that leads to
            // the same rebuild.
            populateUI();
        }

        void whitelistToDictionary()
        {
            mDictWhitelist.Clear();
            // stringToWhitelist parses the saved whitelist setting into Common.mlstWhitelist,
            // which the loop then copies. Blank entries are skipped and duplicates are added only
            // once.
            Common.stringToWhitelist(Common.getSettings().whitelist);
            foreach (string s in Common.mlstWhitelist)
            {
                if (s.Trim() == "") { continue; }
                if (!mDictWhitelist.ContainsKey(s))
                {
                    mDictWhitelist.Add(s, s);
                }
            }
        }

        private void UpdateClick(object sender, EventArgs e)
        {
            // Tag fields are stored before the registration check, so a later call that uses the
            // fields still sees the last driver clicked.
            Label s = (sender as Label);
            string[] tagParts = s.Tag.ToString().Split('|');
            mCategoryId = tagParts[0];
            mDriverName = tagParts[1];
            mDriverKey = tagParts[2];

            if (!mIsRegd)
            {
                // An unregistered user gets the modal register dialog, and registration is re-read
                // after it closes. No update starts on this click even if registration succeeded,
                // so the user has to click again.
                dlgRegister f = new dlgRegister();
                f.ShowDialog();
                processRegistration();
            }
            else
            {
                MessageBox.Show("You are going to update an outdated driver."
                        + Environment.NewLine
                        + "This will download the latest driver files from the server."
                        + Environment.NewLine
                        + "Kindly Click OK to proceed.", APP_NAME);

                // inProcess and the locked buttons are set before fixDriver starts, so closing and
                // navigating are blocked from the very first await.
                inProcess = true;
                toggleControls(false);

                // The returned task is not awaited here, so the click handler returns at once.
                // fixDriver's code after each await resumes on the UI thread through the WinForms
                // synchronization context.
                fixDriver(mCategoryId, mDriverName, mDriverKey);
            }
        }
        private void Dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Same flow as UpdateClick, for the grid. Column 4 is the update column, and the tag
            // is read from the first selected cell, which MultiSelect = false keeps to a single
            // cell.
            if (e.ColumnIndex == 4)
            {
                string[] tagParts = dgv.SelectedCells[0].Tag.ToString().Split('|');
                mCategoryId = tagParts[0];
                mDriverName = tagParts[1];
                mDriverKey = tagParts[2];

                if (!mIsRegd)
                {
                    dlgRegister f = new dlgRegister();
                    f.ShowDialog();
                    processRegistration();
                }
                else
                {
                    MessageBox.Show("You are going to update an outdated driver."
                            + Environment.NewLine
                            + "This will download the latest driver files from the server."
                            + Environment.NewLine
                            + "Kindly Click OK to proceed.", APP_NAME);

                    inProcess = true;
                    toggleControls(false);

                    fixDriver(mCategoryId, mDriverName, mDriverKey);
                }
            }
        }

        private void Dgv_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A hand cursor is shown only over the column named "update"; every other column
            // resets it to the default.
            if (dgv.Columns[e.ColumnIndex].Name != "update")
            {
                dgv.Cursor = Cursors.Default;
                return;
            }
            dgv.Cursor = Cursors.Hand;
        }

        private void showSelectedItem(REPORTITEM item)
        {
            
        }

        private async Task fixDriver(string categoryId, string name, string driverKey)
        {
            string downloadURL = "";
            // The bridge receives "categoryId driverName" as one argument string, so a driver name
            // containing spaces reaches it as several words.
            string reportId = categoryId + " ";
            reportId = reportId + mDriverName;
            prgDownload.Visible = true;
            lblPleaseWait.Visible = true;
            string tempDir = Path.GetTempPath();
            string appPath = AppDomain.CurrentDomain.BaseDirectory;
            string bridgePath = tempDir + "\\DFPBridge.exe";
            // The bridge is expected to leave its result in <temp>\<categoryId>.dat. That file
            // holds either a download URL or the word "unplugged".
            string dataFile = tempDir + "\\" + categoryId + ".dat";
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = bridgePath;
            startInfo.Arguments = reportId;
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            mStartedInstaller = false;
            bool isError = false;

            // The bridge is started and waited on inside Task.Run so WaitForExit never blocks the
            // UI thread. The UI changes inside use BeginInvoke because this lambda runs on a pool
            // thread.
            await Task.Run(() => {
                Process exeProcess = new Process();
                exeProcess.StartInfo = startInfo;
                exeProcess.EnableRaisingEvents = true;
                try
                {
                    exeProcess.Start();
                    exeProcess.WaitForExit();
                }
                catch (Exception )
                {
                    // Only a failure to start the process sets isError. The bridge's exit code is
                    // never checked, so a bridge that starts and fails shows up later as a missing
                    // .dat file.
                    isError = true;
                }
                if (isError)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        prgDownload.Visible = false;
                        lblPleaseWait.Visible = false;
                        inProcess = false;
                        toggleControls(true);
                        mSystemInfo = Common.getSysInfo();
                        mScanCounts = Common.getScanCounts();
                        viewTotals();
                    }));
                    return;
                }
                exeProcess.Close();
                this.BeginInvoke(new Action(() =>
                {
                    mSystemInfo = Common.getSysInfo();
                    mScanCounts = Common.getScanCounts();
                    viewTotals();
                }));
            });
            // isError is captured by the lambda, written on the pool thread and read here after
            // the await. The earlier BeginInvoke has already queued the UI reset.
            if (isError)
            {
                return;
            }

            // After the await the code is back on the UI thread, so controls are changed directly
            // here. Only the message box is posted with BeginInvoke.
            if (!File.Exists(dataFile))
            {
                prgDownload.Visible = false;
                lblPleaseWait.Visible = false;
                inProcess = false;
                toggleControls(true);
                this.BeginInvoke(new Action(() =>
                {
                    MessageBox.Show(" Error driver file could not be downloaded.", APP_NAME);
                }));
                return;
            }
            string url = File.ReadAllText(dataFile);
            if (url.Trim() == "unplugged")
            {
                prgDownload.Visible = false;
                lblPleaseWait.Visible = false;
                inProcess = false;
                toggleControls(true);
                this.BeginInvoke(new Action(() =>
                {
                    MessageBox.Show("The relevant device seems to be unplugged. Please connect it first and update after that", APP_NAME);
                }));
                return;
            }
            downloadURL = url.Trim();

            string downloadFile = "";
            // The extension is taken only from the text just before a query string. For example,
            // ".../setup.EXE?id=7" saves as testdriver.exe, while a URL ending in ".exe" with no
            // "?" falls through to the unknown-file error.
            if (downloadURL.ToLower().IndexOf(".exe?") > -1)
            {
                downloadFile = "testdriver.exe";
            }
            else if (downloadURL.ToLower().IndexOf(".zip?") > -1)
            {
                downloadFile = "testdriver.zip";
            }
            else if (downloadURL.ToLower().IndexOf(".cab?") > -1)
            {
                downloadFile = "testdriver.cab";
            }
            else if (downloadURL.ToLower().IndexOf(".msi?") > -1)
            {
                downloadFile = "testdriver.msi";
            }
            else
            {
                this.BeginInvoke(new Action(() =>
                {
                    prgDownload.Visible = false;
                    lblPleaseWait.Visible = false;
                    inProcess = false;
                    toggleControls(true);
                    MessageBox.Show("ERROR -Unknown download file detected. Unable to install " + downloadURL, APP_NAME);
                }));
                return;
            }

            // The file always goes to the same name in the temp folder for its type, so each
            // download overwrites the previous download of that type.
            downloadFile = Path.GetTempPath() + downloadFile;
            mDownloadFile = downloadFile;
            string error = "";
            isError = false;
            lblPercent.Text = "";
            // DownloadFileAsync returns as soon as the download starts, so the catch only sees
            // errors raised while starting. A malformed URL, for example, throws from new Uri
            // here. Errors during the transfer arrive in Client_DownloadFileCompleted as e.Error.
            await Task.Run(() => {
                using (var client = new WebClient())
                {
                    try
                    {
                        client.DownloadFileCompleted += Client_DownloadFileCompleted;
                        client.DownloadProgressChanged += Client_DownloadProgressChanged;
                        client.DownloadFileAsync(new Uri(downloadURL), downloadFile);
                    }
                    catch (Exception ex)
                    {
                        isError = true;
                        error = ex.Message;
                    }
                }

                if (isError)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        prgDownload.Visible = false;
                        lblPleaseWait.Visible = false;
                        inProcess = false;
                        toggleControls(true);
                        MessageBox.Show("Error-" + error, APP_NAME);
                    }));
                }
            });
        }

        private void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // WebClient events may arrive on another thread, so the percent label is updated
            // through BeginInvoke.
            this.BeginInvoke(new Action(() =>
            {
                lblPercent.Text = e.ProgressPercentage.ToString() + "%";
            }));
        }

        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            this.BeginInvoke(new Action(() =>
            {
                // The flag makes sure a completed download is acted on once. Because the UI is
                // unlocked before the installer runs, closing is allowed while runDriverInstaller
                // waits for the installer.
                if (!mStartedInstaller)
                {
                    mStartedInstaller = true;
                    prgDownload.Visible = false;
                    lblPleaseWait.Visible = false;
                    lblPercent.Text = "";
                    lblPercent.Visible = false;
                    inProcess = false;
                    toggleControls(true);
                    if (e.Error != null)
                    {
                        MessageBox.Show("Error-" + e.Error.Message, APP_NAME);
                        return;
                    }
                    // runDriverInstaller runs on the UI thread, and its WaitForExit calls keep the
                    // form from responding until the installer or unzip tool exits.
                    runDriverInstaller(mDownloadFile);
                }
            }));
        }

        void runDriverInstaller(string file)
        {
            string error = "";

            // The branch is chosen by the saved file's extension, which fixDriver set from the
            // URL. An .exe file is run directly with no arguments and without the shell.
            if (file.ToLower().EndsWith(".exe"))
            {
                MessageBox.Show("The downloaded driver will now start installation. Some drivers may require a Windows restart to complete the installation", APP_NAME);

                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = file;
                startInfo.Arguments = "";
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                bool isError = false;
                Process exeProcess = new Process();
                exeProcess.StartInfo = startInfo;
                exeProcess.EnableRaisingEvents = true;
                try
                {
                    exeProcess.Start();
                    exeProcess.WaitForExit();
                }
                catch (Exception ex)
                {
                    isError = true;
                    error = ex.Message;
                }
                if (isError)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show(error, APP_NAME);
                        prgDownload.Visible = false;
                        lblPleaseWait.Visible = false;
                        inProcess = false;
                        toggleControls(true);
                    }));
                    return;
                }
                exeProcess.Close();
            }
            else if (file.ToLower().EndsWith(".zip"))
            {
                MessageBox.Show("The downloaded driver is a zip file. The Renrerix Unzip Tool will now help you install the driver.", APP_NAME);
                // Only the bare name is passed, so C:\…\Temp\testdriver.zip becomes
                // testdriver.zip. The unzip helper also lives in the temp folder, next to the
                // file.
                string simpleFile = file.Substring(file.LastIndexOf("\\") + 1);
                string unzipper = Path.GetTempPath() + "RenrerixUnzip.exe";
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = unzipper;
                startInfo.Arguments = simpleFile;
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                bool isError = false;
                Process exeProcess = new Process();
                exeProcess.StartInfo = startInfo;
                exeProcess.EnableRaisingEvents = true;
                try
                {
                    exeProcess.Start();
                    exeProcess.WaitForExit();
                }
                catch (Exception ex)
                {
                    isError = true;
                    error = ex.Message;
                }
                if (isError)
                {
                    MessageBox.Show(error, APP_NAME);
                    prgDownload.Visible = false;
                    lblPleaseWait.Visible = false;
                    inProcess = false;
                    toggleControls(true);
                    return;
                }
                exeProcess.Close();
            }
            else if (file.ToLower().EndsWith(".cab"))
            {
                MessageBox.Show("The downloaded driver is a cab  file. The Renrerix Driver Updater Unzip Tool will now help you install the driver.", APP_NAME);
                // Cab files go through the same unzip helper, in the same way as zip files.
                string simpleFile = file.Substring(file.LastIndexOf("\\") + 1);
                string unzipper = Path.GetTempPath() + "RenrerixUnzip.exe";
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = unzipper;
                startInfo.Arguments = simpleFile;
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                bool isError = false;
                Process exeProcess = new Process();
                exeProcess.StartInfo = startInfo;
                exeProcess.EnableRaisingEvents = true;
                try
                {
                    exeProcess.Start();
                    exeProcess.WaitForExit();
                }
                catch (Exception ex)
                {
                    isError = true;
                    error = ex.Message;
                }
                if (isError)
                {
                    MessageBox.Show(error, APP_NAME);
                    prgDownload.Visible = false;
                    lblPleaseWait.Visible = false;
                    inProcess = false;
                    toggleControls(true);
                    return;
                }
                exeProcess.Close();
            }
            else if (file.ToLower().EndsWith(".msi"))
            {
                MessageBox.Show("The downloaded driver will now start installation. Some drivers may require a Windows restart to complete the installation", APP_NAME);

                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = "msiexec.exe";
                // Windows Installer files go to msiexec with /i and the path in quotes, so a temp
                // path containing spaces still arrives as one argument.
                startInfo.Arguments = "/i \"" + file + "\"";
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                bool isError = false;
                Process exeProcess = new Process();
                exeProcess.StartInfo = startInfo;
                exeProcess.EnableRaisingEvents = true;
                try
                {
                    exeProcess.Start();
                    exeProcess.WaitForExit();
                }
                catch (Exception ex)
                {
                    isError = true;
                    error = ex.Message;
                }
                if (isError)
                {
                    MessageBox.Show(error, APP_NAME);
                    prgDownload.Visible = false;
                    lblPleaseWait.Visible = false;
                    inProcess = false;
                    toggleControls(true);
                    return;
                }
                exeProcess.Close();
            }

            // Counted up to date only once its installer has run.
            if (mIsRegd)
            {
                // The key is added to Common's shared list and the settings are saved. The counts
                // then move one driver from out of date to up to date, so 12 and 5 become 13 and
                // 4. mDictWhitelist picks up the key only the next time whitelistToDictionary
                // runs.
                string appkey = mDriverKey;
                if (!mDictWhitelist.ContainsKey(appkey))
                {
                    Common.mlstWhitelist.Add(mDriverKey);
                    Common.saveSettings(Common.getSettings());
                    SCANCOUNT c = Common.getScanCounts();
                    c.uptoDate = c.uptoDate + 1;
                    c.outOfDate = c.outOfDate - 1;
                    Common.updateCounts(c.uptoDate, c.outOfDate, c.missing);
                }
            }
        }

        /// <summary>
        /// Only the side navigation buttons and the grid are toggled. The close button, the
        /// minimize button and the rows' Update labels stay active, and closing is held back by
        /// inProcess in FormClosing instead.
        /// </summary>
        private void toggleControls(bool flag)
        {
            btnOverview.Enabled = flag;
            btnScan.Enabled = flag;
            btnUp.Enabled = flag;
            btnSettings.Enabled = flag;
            btnActivate.Enabled = flag;
            btnSupport.Enabled = flag;
            btnAbout.Enabled = flag;
            dgv.Enabled = flag;
        }

        private void frmDrivers_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This check comes before every branch, so no close path, navigation included, can get
            // past an update in progress.
            if (inProcess)
            {
                MessageBox.Show("Driver installation is in process. Please wait..", APP_NAME);
                e.Cancel = true;
                return;
            }
            // Branch order: the default close shows frmMain again; the Update button's path opens
            // About and can trigger its update check; every other path, including Scan, Settings
            // and About, closes frmMain and tells it to skip its closing alert.
            if (defaultCloseAction)
            {
                frmMain.Show();
            }
            else if (showAboutAfterClose)
            {
                frmAbout fAbout = new frmAbout();
                fAbout.setMainForm(frmMain);
                fAbout.Show();
                if (showCheckUpdateAlso)
                {
                    fAbout.callCheckUpdate();
                }
            }
            else
            {
                frmMain.setAvoidClosingAlert(true);
                frmMain.Close();
            }
            e.Cancel = false; //false means do the close
        }

        private void frmDrivers_Load(object sender, EventArgs e)
        {
            // The position shared through Common is restored when it has been set. StartPosition
            // Manual in the designer lets the assigned Left and Top take effect. The values are
            // written back so that the next form opens in the same place.
            if (Common.mLeftX > 0)
            {
                this.Left = Common.mLeftX;
                this.Top = Common.mTopY;
            }
            lblPercent.Text = "";
            dgv.BackgroundColor = Color.White;
            Common.mLeftX = this.Left;
            Common.mTopY = this.Top;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            mIsRegd = true;
            if (!mIsRegd)
            {
                dlgRegister f = new dlgRegister();
                f.ShowDialog();
                processRegistration();
            }
            else
            {
                MessageBox.Show("You are going to update an outdated driver."
                        + Environment.NewLine
                        + "This will download the latest driver files from the server."
                        + Environment.NewLine
                        + "Kindly Click OK to proceed.", APP_NAME);
                inProcess = true;
                toggleControls(false);
                fixDriver(mCategoryId, mDriverName, mDriverKey);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        void startScan()
        {
            // The flag is cleared before Close so FormClosing skips reopening frmMain. The
            // scanning form is already shown by the time this form closes.
            defaultCloseAction = false;
            frmScanning scanForm = new frmScanning();
            scanForm.setMainForm(frmMain);
            scanForm.init();
            scanForm.Show();
            Close();
        }
        private void btnScan_Click(object sender, EventArgs e)
        {
            startScan();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            defaultCloseAction = false;
            frmSettings settingsForm = new frmSettings();
            settingsForm.setMainForm(frmMain);
            settingsForm.Show();
            Close();
        }

        private void btnOverview_Click(object sender, EventArgs e)
        {
            // defaultCloseAction is still true here, so FormClosing shows frmMain again.
            Close();
        }

        private void frmDrivers_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            // The press point is stored relative to this form. Each move then shifts the form by
            // the cursor's offset from that point: a press at (100,10) followed by a move to
            // (130,15) moves the form 30 px right and 5 px down.
            lastLocation = e.Location;
        }

        private void frmDrivers_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                this.Location = new Point(
                    (this.Location.X - lastLocation.X) + e.X, (this.Location.Y - lastLocation.Y) + e.Y);

                // Update repaints at once so the window follows the cursor smoothly during the
                // drag.
                this.Update();
            }
        }

        private void frmDrivers_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        private void btnActivate_MouseHover(object sender, EventArgs e)
        {
            btnActivate.Image = GalteVel.Properties.Resources.Activate_Now_hover;
        }

        private void btnActivate_MouseLeave(object sender, EventArgs e)
        {
            btnActivate.Image = GalteVel.Properties.Resources.Activate_Now;
        }

        private void btnSupport_MouseHover(object sender, EventArgs e)
        {
            btnSupport.Image = GalteVel.Properties.Resources.Support_hover1;
        }

        private void btnSupport_MouseLeave(object sender, EventArgs e)
        {
            btnSupport.Image = GalteVel.Properties.Resources.Support1;
        }

        private void btnAbout_MouseHover(object sender, EventArgs e)
        {
            // Each Hover/Leave pair swaps a button between its hover image and its normal image
            // from the project resources.
            btnAbout.Image = GalteVel.Properties.Resources.About_hover;
        }

        private void btnAbout_MouseLeave(object sender, EventArgs e)
        {
            btnAbout.Image = GalteVel.Properties.Resources.About1;
        }

        private void btnAbout_MouseLeave_1(object sender, EventArgs e)
        {
            btnAbout.Image = GalteVel.Properties.Resources.About1;
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            // Close runs before fAbout is shown, and with both flags false FormClosing takes its
            // last branch.
            defaultCloseAction = false;
            frmAbout fAbout = new frmAbout();
            fAbout.setMainForm(frmMain);
            Close();
            fAbout.Show();
        }

        private void btnSupport_Click(object sender, EventArgs e)
        {
            // Process.Start with a URL opens it through the shell's default handler, normally the
            // browser.
            Process.Start("https://vendor.example/support/");
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // After the order page opens, the register dialog is shown modally, and registration
            // is re-read so the footer and this button reflect any key just entered.
            Process.Start("https://www.vendor.example/order");
            dlgRegister f = new dlgRegister();
            f.ShowDialog();
            processRegistration();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            defaultCloseAction = false;
            // All three flags are set before Close so FormClosing opens the About form and calls
            // its update check.
            showAboutAfterClose = true;
            showCheckUpdateAlso = true;
            Close();
        }

        private void btnAct_Click(object sender, EventArgs e)
        {
            // Same flow as btnActivate_Click, for the footer button, but with a different order
            // link.
            Process.Start("https://vendor.example/order/?pid=2&tid=std");
            dlgRegister f = new dlgRegister();
            f.ShowDialog();
            processRegistration();
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void btnOverview_MouseHover(object sender, EventArgs e)
        {
            btnOverview.Image = GalteVel.Properties.Resources.Overview_H;
        }

        private void btnScan_MouseHover(object sender, EventArgs e)
        {
            btnScan.Image = GalteVel.Properties.Resources.SCAN_H_png;
        }

        private void btnUpdate_MouseHover(object sender, EventArgs e)
        {
            btnUp.Image = GalteVel.Properties.Resources.Update_H_png;
        }

        private void btnSettings_MouseHover(object sender, EventArgs e)
        {
            btnSettings.Image = GalteVel.Properties.Resources.Settings_H_png;
        }

        private void btnOverview_MouseLeave(object sender, EventArgs e)
        {
            btnOverview.Image = GalteVel.Properties.Resources.Overview_N;
        }

        private void btnScan_MouseLeave(object sender, EventArgs e)
        {
            btnScan.Image = GalteVel.Properties.Resources.SCAN_N_png;
        }

        private void btnUpdate_MouseLeave(object sender, EventArgs e)
        {
            btnUp.Image = GalteVel.Properties.Resources.Update_N_png;
        }

        private void btnSettings_MouseLeave(object sender, EventArgs e)
        {
            btnSettings.Image = GalteVel.Properties.Resources.Settings_N_png;
        }

        private void panelHeader_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                this.Location = new Point(
                    (this.Location.X - lastLocation.X) + e.X, (this.Location.Y - lastLocation.Y) + e.Y);

                this.Update();
            }
        }

        private void panelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            // Unlike the form's MouseUp, this also saves the new position to Common, so the next
            // form opens where the header drag ended.
            mouseDown = false;
            Common.mLeftX = this.Left;
            Common.mTopY = this.Top;
        }

        private void panelHeader_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            lastLocation = e.Location;
        }

        private void btnClose_MouseHover(object sender, EventArgs e)
        {
            btnClose.Image = GalteVel.Properties.Resources.close_H;
        }

        private void btnClose_MouseLeave(object sender, EventArgs e)
        {
            btnClose.Image = GalteVel.Properties.Resources.close_N;
        }

        private void btnMin_MouseHover(object sender, EventArgs e)
        {
            btnMin.Image = GalteVel.Properties.Resources.min_H;
        }

        private void btnMin_MouseLeave(object sender, EventArgs e)
        {
            btnMin.Image = GalteVel.Properties.Resources.min_N;
        }

        private void btnAct_MouseHover(object sender, EventArgs e)
        {
            btnAct.Image = GalteVel.Properties.Resources.Activate_Now_H;
        }

        private void btnAct_MouseLeave(object sender, EventArgs e)
        {
            btnAct.Image = GalteVel.Properties.Resources.Activate_Now_N;
        }

        private void panelList_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
