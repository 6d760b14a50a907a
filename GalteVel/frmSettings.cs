/*
 * Loads the stored settings into the controls when the form is built and, on save, writes the
 * controls back into the same SETTINGS record before asking Common to create or remove the
 * scheduled scan and startup tasks to match. Flags travel as the strings "1" and "0", dates as
 * yyyy-MM-dd and times as HH:mm:ss in the invariant culture, so showSettings and saveSettings must
 * keep the same formats. The main form must be handed in through setMainForm before this form
 * closes, because closing shows it again.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace GalteVel
{
    /// <summary>
    /// Shows and saves the scan options, the scan schedule, minimise on close and run at
    /// startup; saving also schedules them with the Task Scheduler.
    /// </summary>
    public partial class frmSettings : Form
    {
        private const string APP_NAME = "Renrerix Driver Fixer";
        /// <summary>
        /// Stays null until setMainForm is called; frmSettings_FormClosed uses it without a check.
        /// </summary>
        private frmMain frmMain = null;

        public frmSettings()
        {
            InitializeComponent();
            this.Icon = GalteVel.Properties.Resources.renrerix1;
            // Must run after InitializeComponent, which creates the controls it fills.
            showSettings(Common.getSettings());
        }

        public void setMainForm(frmMain f)
        {
            frmMain = f;
        }

        private void showSettings(SETTINGS settings)
        {
            // Only the exact string "1" checks a box; "0", null or any other text leaves it clear.
            chkSystemDevices.Checked = settings.systemDevices == "1";
            chkUnplugged.Checked = settings.unplugged == "1";
            chkOnlyManu.Checked = settings.onlyManu == "1";

            // A scheduleType that matches none of the three constants leaves every radio button
            // clear, and saveSettings then stores SCHEDULE_NONE.
            rdoNone.Checked = settings.scheduleType == Common.SCHEDULE_NONE;
            rdoOnce.Checked = settings.scheduleType == Common.SCHEDULE_ONCE;
            rdoWeekly.Checked = settings.scheduleType == Common.SCHEDULE_WEEKLY;
            DateTime value;
            // A value that is missing or not in exactly this format is skipped, so the picker
            // keeps its designer value.
            if (DateTime.TryParseExact(settings.scanDate, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
                dtpDate.Value = value;
            if (DateTime.TryParseExact(settings.scanTime, "HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
                dtpTime.Value = value;
            if (DateTime.TryParseExact(settings.weekTime, "HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
                dtpWeekTime.Value = value;

            chkMon.Checked = settings.mon == "1";
            chkTue.Checked = settings.tue == "1";
            chkWed.Checked = settings.wed == "1";
            chkThu.Checked = settings.thu == "1";
            chkFri.Checked = settings.fri == "1";
            chkSat.Checked = settings.sat == "1";
            chkSun.Checked = settings.sun == "1";

            chkMinimizeOnClose.Checked = settings.minimizeOnClose == "1";
            chkRunAtStartup.Checked = settings.runAtStartup == "1";
        }

        private static string flag(CheckBox box)
        {
            return box.Checked ? "1" : "0";
        }

        /// <summary>
        /// Stores what the form shows, then leaves exactly the scheduled scan task that the chosen
        /// schedule needs and the startup task only when run at startup is on.
        /// </summary>
        public void saveSettings()
        {
            // Starts from the stored record, so fields this form never sets, such as whitelist,
            // keep their stored values in the record passed to Common.saveSettings.
            SETTINGS settings = Common.getSettings();
            Common.stringToWhitelist(settings.whitelist);

            settings.systemDevices = flag(chkSystemDevices);
            settings.unplugged = flag(chkUnplugged);
            settings.onlyManu = flag(chkOnlyManu);
            // Once takes precedence over Weekly, and with neither checked the schedule falls back
            // to none.
            settings.scheduleType = rdoOnce.Checked ? Common.SCHEDULE_ONCE
                : rdoWeekly.Checked ? Common.SCHEDULE_WEEKLY : Common.SCHEDULE_NONE;
            settings.scanDate = dtpDate.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            // Each picker contributes only its own part: dtpDate gives the date and dtpTime the
            // clock time, so a time picker at 7:05 pm is saved as 19:05:00.
            settings.scanTime = dtpTime.Value.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            settings.weekTime = dtpWeekTime.Value.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            settings.mon = flag(chkMon);
            settings.tue = flag(chkTue);
            settings.wed = flag(chkWed);
            settings.thu = flag(chkThu);
            settings.fri = flag(chkFri);
            settings.sat = flag(chkSat);
            settings.sun = flag(chkSun);
            settings.minimizeOnClose = flag(chkMinimizeOnClose);
            settings.runAtStartup = flag(chkRunAtStartup);
            // The settings are stored before any task call, so if one of those calls throws, the
            // new settings remain saved and btnSave_Click shows no message.
            Common.saveSettings(settings);

            if (settings.scheduleType == Common.SCHEDULE_ONCE)
            {
                Common.createTaskOnce(settings.scanDate, settings.scanTime);
            }
            else if (settings.scheduleType == Common.SCHEDULE_WEEKLY)
            {
                // The days are passed Sunday first, unlike the Monday-first order of the settings
                // fields.
                Common.createTaskWeekly(settings.weekTime, chkSun.Checked, chkMon.Checked, chkTue.Checked,
                    chkWed.Checked, chkThu.Checked, chkFri.Checked, chkSat.Checked);
            }
            else
            {
                Common.deleteTask();
            }

            // Decided independently of the schedule type above.
            if (chkRunAtStartup.Checked)
            {
                Common.createTaskForStartup();
            }
            else
            {
                Common.deleteStartupTask();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            saveSettings();
            // Close raises FormClosed, which shows the main form again.
            MessageBox.Show("Your settings have been saved.", APP_NAME);
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmMain.Show();
        }
    }
}
