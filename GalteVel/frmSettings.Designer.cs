namespace GalteVel
{
    partial class frmSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpScan = new System.Windows.Forms.GroupBox();
            this.chkSystemDevices = new System.Windows.Forms.CheckBox();
            this.chkUnplugged = new System.Windows.Forms.CheckBox();
            this.chkOnlyManu = new System.Windows.Forms.CheckBox();
            this.grpSchedule = new System.Windows.Forms.GroupBox();
            this.rdoNone = new System.Windows.Forms.RadioButton();
            this.rdoOnce = new System.Windows.Forms.RadioButton();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.rdoWeekly = new System.Windows.Forms.RadioButton();
            this.dtpWeekTime = new System.Windows.Forms.DateTimePicker();
            this.chkMon = new System.Windows.Forms.CheckBox();
            this.chkTue = new System.Windows.Forms.CheckBox();
            this.chkWed = new System.Windows.Forms.CheckBox();
            this.chkThu = new System.Windows.Forms.CheckBox();
            this.chkFri = new System.Windows.Forms.CheckBox();
            this.chkSat = new System.Windows.Forms.CheckBox();
            this.chkSun = new System.Windows.Forms.CheckBox();
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.chkMinimizeOnClose = new System.Windows.Forms.CheckBox();
            this.chkRunAtStartup = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpScan.SuspendLayout();
            this.grpSchedule.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpScan
            // 
            this.grpScan.Controls.Add(this.chkSystemDevices);
            this.grpScan.Controls.Add(this.chkUnplugged);
            this.grpScan.Controls.Add(this.chkOnlyManu);
            this.grpScan.Location = new System.Drawing.Point(15, 15);
            this.grpScan.Name = "grpScan";
            this.grpScan.Size = new System.Drawing.Size(470, 110);
            this.grpScan.Text = "Scan options";
            // 
            // chkSystemDevices
            // 
            this.chkSystemDevices.Location = new System.Drawing.Point(15, 25);
            this.chkSystemDevices.Name = "chkSystemDevices";
            this.chkSystemDevices.Size = new System.Drawing.Size(440, 22);
            this.chkSystemDevices.TabIndex = 0;
            this.chkSystemDevices.Text = "Include system devices";
            // 
            // chkUnplugged
            // 
            this.chkUnplugged.Location = new System.Drawing.Point(15, 50);
            this.chkUnplugged.Name = "chkUnplugged";
            this.chkUnplugged.Size = new System.Drawing.Size(440, 22);
            this.chkUnplugged.TabIndex = 1;
            this.chkUnplugged.Text = "Include unplugged devices";
            // 
            // chkOnlyManu
            // 
            this.chkOnlyManu.Location = new System.Drawing.Point(15, 75);
            this.chkOnlyManu.Name = "chkOnlyManu";
            this.chkOnlyManu.Size = new System.Drawing.Size(440, 22);
            this.chkOnlyManu.TabIndex = 2;
            this.chkOnlyManu.Text = "Only drivers from the device's manufacturer";
            // 
            // grpSchedule
            // 
            this.grpSchedule.Controls.Add(this.rdoNone);
            this.grpSchedule.Controls.Add(this.rdoOnce);
            this.grpSchedule.Controls.Add(this.dtpDate);
            this.grpSchedule.Controls.Add(this.dtpTime);
            this.grpSchedule.Controls.Add(this.rdoWeekly);
            this.grpSchedule.Controls.Add(this.dtpWeekTime);
            this.grpSchedule.Controls.Add(this.chkMon);
            this.grpSchedule.Controls.Add(this.chkTue);
            this.grpSchedule.Controls.Add(this.chkWed);
            this.grpSchedule.Controls.Add(this.chkThu);
            this.grpSchedule.Controls.Add(this.chkFri);
            this.grpSchedule.Controls.Add(this.chkSat);
            this.grpSchedule.Controls.Add(this.chkSun);
            this.grpSchedule.Location = new System.Drawing.Point(15, 135);
            this.grpSchedule.Name = "grpSchedule";
            this.grpSchedule.Size = new System.Drawing.Size(470, 165);
            this.grpSchedule.Text = "Scheduled scan";
            // 
            // rdoNone
            // 
            this.rdoNone.Location = new System.Drawing.Point(15, 25);
            this.rdoNone.Name = "rdoNone";
            this.rdoNone.Size = new System.Drawing.Size(120, 22);
            this.rdoNone.TabIndex = 3;
            this.rdoNone.Text = "None";
            // 
            // rdoOnce
            // 
            this.rdoOnce.Location = new System.Drawing.Point(15, 55);
            this.rdoOnce.Name = "rdoOnce";
            this.rdoOnce.Size = new System.Drawing.Size(120, 22);
            this.rdoOnce.TabIndex = 4;
            this.rdoOnce.Text = "Once on";
            // 
            // dtpDate
            // 
            this.dtpDate.Location = new System.Drawing.Point(140, 55);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(130, 22);
            this.dtpDate.TabIndex = 5;
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // dtpTime
            // 
            this.dtpTime.Location = new System.Drawing.Point(280, 55);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.Size = new System.Drawing.Size(110, 22);
            this.dtpTime.TabIndex = 6;
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpTime.ShowUpDown = true;
            // 
            // rdoWeekly
            // 
            this.rdoWeekly.Location = new System.Drawing.Point(15, 90);
            this.rdoWeekly.Name = "rdoWeekly";
            this.rdoWeekly.Size = new System.Drawing.Size(120, 22);
            this.rdoWeekly.TabIndex = 7;
            this.rdoWeekly.Text = "Weekly at";
            // 
            // dtpWeekTime
            // 
            this.dtpWeekTime.Location = new System.Drawing.Point(140, 90);
            this.dtpWeekTime.Name = "dtpWeekTime";
            this.dtpWeekTime.Size = new System.Drawing.Size(110, 22);
            this.dtpWeekTime.TabIndex = 8;
            this.dtpWeekTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpWeekTime.ShowUpDown = true;
            // 
            // chkMon
            // 
            this.chkMon.Location = new System.Drawing.Point(35, 125);
            this.chkMon.Name = "chkMon";
            this.chkMon.Size = new System.Drawing.Size(58, 22);
            this.chkMon.TabIndex = 9;
            this.chkMon.Text = "Mon";
            // 
            // chkTue
            // 
            this.chkTue.Location = new System.Drawing.Point(97, 125);
            this.chkTue.Name = "chkTue";
            this.chkTue.Size = new System.Drawing.Size(58, 22);
            this.chkTue.TabIndex = 10;
            this.chkTue.Text = "Tue";
            // 
            // chkWed
            // 
            this.chkWed.Location = new System.Drawing.Point(159, 125);
            this.chkWed.Name = "chkWed";
            this.chkWed.Size = new System.Drawing.Size(58, 22);
            this.chkWed.TabIndex = 11;
            this.chkWed.Text = "Wed";
            // 
            // chkThu
            // 
            this.chkThu.Location = new System.Drawing.Point(221, 125);
            this.chkThu.Name = "chkThu";
            this.chkThu.Size = new System.Drawing.Size(58, 22);
            this.chkThu.TabIndex = 12;
            this.chkThu.Text = "Thu";
            // 
            // chkFri
            // 
            this.chkFri.Location = new System.Drawing.Point(283, 125);
            this.chkFri.Name = "chkFri";
            this.chkFri.Size = new System.Drawing.Size(58, 22);
            this.chkFri.TabIndex = 13;
            this.chkFri.Text = "Fri";
            // 
            // chkSat
            // 
            this.chkSat.Location = new System.Drawing.Point(345, 125);
            this.chkSat.Name = "chkSat";
            this.chkSat.Size = new System.Drawing.Size(58, 22);
            this.chkSat.TabIndex = 14;
            this.chkSat.Text = "Sat";
            // 
            // chkSun
            // 
            this.chkSun.Location = new System.Drawing.Point(407, 125);
            this.chkSun.Name = "chkSun";
            this.chkSun.Size = new System.Drawing.Size(58, 22);
            this.chkSun.TabIndex = 15;
            this.chkSun.Text = "Sun";
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.chkMinimizeOnClose);
            this.grpGeneral.Controls.Add(this.chkRunAtStartup);
            this.grpGeneral.Location = new System.Drawing.Point(15, 310);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(470, 85);
            this.grpGeneral.Text = "General";
            // 
            // chkMinimizeOnClose
            // 
            this.chkMinimizeOnClose.Location = new System.Drawing.Point(15, 25);
            this.chkMinimizeOnClose.Name = "chkMinimizeOnClose";
            this.chkMinimizeOnClose.Size = new System.Drawing.Size(440, 22);
            this.chkMinimizeOnClose.TabIndex = 16;
            this.chkMinimizeOnClose.Text = "Minimise to the system tray on close";
            // 
            // chkRunAtStartup
            // 
            this.chkRunAtStartup.Location = new System.Drawing.Point(15, 50);
            this.chkRunAtStartup.Name = "chkRunAtStartup";
            this.chkRunAtStartup.Size = new System.Drawing.Size(440, 22);
            this.chkRunAtStartup.TabIndex = 17;
            this.chkRunAtStartup.Text = "Run at startup and scan";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(285, 410);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 28);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(390, 410);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 28);
            this.btnClose.TabIndex = 19;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSettings
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 455);
            this.Controls.Add(this.grpScan);
            this.Controls.Add(this.grpSchedule);
            this.Controls.Add(this.grpGeneral);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Renrerix Driver Fixer - Settings";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSettings_FormClosed);
            this.grpScan.ResumeLayout(false);
            this.grpSchedule.ResumeLayout(false);
            this.grpGeneral.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpScan;
        private System.Windows.Forms.CheckBox chkSystemDevices;
        private System.Windows.Forms.CheckBox chkUnplugged;
        private System.Windows.Forms.CheckBox chkOnlyManu;
        private System.Windows.Forms.GroupBox grpSchedule;
        private System.Windows.Forms.RadioButton rdoNone;
        private System.Windows.Forms.RadioButton rdoOnce;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.DateTimePicker dtpTime;
        private System.Windows.Forms.RadioButton rdoWeekly;
        private System.Windows.Forms.DateTimePicker dtpWeekTime;
        private System.Windows.Forms.CheckBox chkMon;
        private System.Windows.Forms.CheckBox chkTue;
        private System.Windows.Forms.CheckBox chkWed;
        private System.Windows.Forms.CheckBox chkThu;
        private System.Windows.Forms.CheckBox chkFri;
        private System.Windows.Forms.CheckBox chkSat;
        private System.Windows.Forms.CheckBox chkSun;
        private System.Windows.Forms.GroupBox grpGeneral;
        private System.Windows.Forms.CheckBox chkMinimizeOnClose;
        private System.Windows.Forms.CheckBox chkRunAtStartup;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
