namespace GalteVel
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.label1 = new System.Windows.Forms.Label();
            this.lblOutOfDateCount = new System.Windows.Forms.Label();
            this.lblMissingCount = new System.Windows.Forms.Label();
            this.lblUpToDateCount = new System.Windows.Forms.Label();
            this.lblOutOfDateValue = new System.Windows.Forms.Label();
            this.lblUpToDateValue = new System.Windows.Forms.Label();
            this.lblMissingValue = new System.Windows.Forms.Label();
            this.lblOutdated = new System.Windows.Forms.Label();
            this.lblCheckFor = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblScanAgain = new System.Windows.Forms.Label();
            this.lblLastScan = new System.Windows.Forms.Label();
            this.lblRecommended = new System.Windows.Forms.Label();
            this.lblFixNow = new System.Windows.Forms.Label();
            this.lblUpgrade = new System.Windows.Forms.Label();
            this.lblBenefit1 = new System.Windows.Forms.Label();
            this.lblBenefit2 = new System.Windows.Forms.Label();
            this.lblBenefit3 = new System.Windows.Forms.Label();
            this.btnUpgrade = new System.Windows.Forms.Button();
            this.picTick3 = new System.Windows.Forms.PictureBox();
            this.picTick2 = new System.Windows.Forms.PictureBox();
            this.picTick1 = new System.Windows.Forms.PictureBox();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblSideTotal = new System.Windows.Forms.Label();
            this.btnActivate = new System.Windows.Forms.Button();
            this.btnSupport = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnScan = new System.Windows.Forms.Button();
            this.btnOverview = new System.Windows.Forms.Button();
            this.btnUpdateNow = new System.Windows.Forms.Button();
            this.picMainLogo = new System.Windows.Forms.PictureBox();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemShowApp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemQuitApp = new System.Windows.Forms.ToolStripMenuItem();
            this.panel5 = new System.Windows.Forms.Panel();
            this.picDriverDownloads = new System.Windows.Forms.PictureBox();
            this.picDriverUpdates = new System.Windows.Forms.PictureBox();
            this.lblRegd2Value = new System.Windows.Forms.Label();
            this.lblRegd1Value = new System.Windows.Forms.Label();
            this.lblRegd2 = new System.Windows.Forms.Label();
            this.lblRegd1 = new System.Windows.Forms.Label();
            this.btnMin = new System.Windows.Forms.Button();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTick3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMainLogo)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDriverDownloads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDriverUpdates)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 20F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(184)))));
            this.label1.Location = new System.Drawing.Point(313, 118);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(190, 37);
            this.label1.TabIndex = 5;
            this.label1.Text = "Scan Summary";
            // 
            // lblOutOfDateCount
            // 
            this.lblOutOfDateCount.AutoSize = true;
            this.lblOutOfDateCount.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblOutOfDateCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(149)))), ((int)(((byte)(149)))));
            this.lblOutOfDateCount.Location = new System.Drawing.Point(33, 142);
            this.lblOutOfDateCount.Name = "lblOutOfDateCount";
            this.lblOutOfDateCount.Size = new System.Drawing.Size(86, 42);
            this.lblOutOfDateCount.TabIndex = 6;
            this.lblOutOfDateCount.Text = "Outdated \r\nDrivers";
            this.lblOutOfDateCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMissingCount
            // 
            this.lblMissingCount.AutoSize = true;
            this.lblMissingCount.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblMissingCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(149)))), ((int)(((byte)(149)))));
            this.lblMissingCount.Location = new System.Drawing.Point(41, 141);
            this.lblMissingCount.Name = "lblMissingCount";
            this.lblMissingCount.Size = new System.Drawing.Size(69, 42);
            this.lblMissingCount.TabIndex = 7;
            this.lblMissingCount.Text = "Missing\r\nDrivers";
            this.lblMissingCount.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblUpToDateCount
            // 
            this.lblUpToDateCount.AutoSize = true;
            this.lblUpToDateCount.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblUpToDateCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(149)))), ((int)(((byte)(149)))));
            this.lblUpToDateCount.Location = new System.Drawing.Point(30, 144);
            this.lblUpToDateCount.Name = "lblUpToDateCount";
            this.lblUpToDateCount.Size = new System.Drawing.Size(94, 42);
            this.lblUpToDateCount.TabIndex = 8;
            this.lblUpToDateCount.Text = "Up-to-date\r\n Drivers";
            this.lblUpToDateCount.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblOutOfDateValue
            // 
            this.lblOutOfDateValue.Font = new System.Drawing.Font("Segoe UI", 46F, System.Drawing.FontStyle.Bold);
            this.lblOutOfDateValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.lblOutOfDateValue.Location = new System.Drawing.Point(4, 30);
            this.lblOutOfDateValue.Name = "lblOutOfDateValue";
            this.lblOutOfDateValue.Size = new System.Drawing.Size(144, 78);
            this.lblOutOfDateValue.TabIndex = 11;
            this.lblOutOfDateValue.Text = "100";
            this.lblOutOfDateValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblOutOfDateValue.Click += new System.EventHandler(this.lblOutOfDateValue_Click);
            this.lblOutOfDateValue.MouseHover += new System.EventHandler(this.lblOutOfDateValue_MouseHover);
            // 
            // lblUpToDateValue
            // 
            this.lblUpToDateValue.Font = new System.Drawing.Font("Segoe UI", 46F, System.Drawing.FontStyle.Bold);
            this.lblUpToDateValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(182)))), ((int)(((byte)(221)))));
            this.lblUpToDateValue.Location = new System.Drawing.Point(4, 30);
            this.lblUpToDateValue.Name = "lblUpToDateValue";
            this.lblUpToDateValue.Size = new System.Drawing.Size(144, 78);
            this.lblUpToDateValue.TabIndex = 12;
            this.lblUpToDateValue.Text = "30";
            this.lblUpToDateValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblUpToDateValue.Click += new System.EventHandler(this.lblUpToDateValue_Click);
            // 
            // lblMissingValue
            // 
            this.lblMissingValue.Font = new System.Drawing.Font("Segoe UI", 46F, System.Drawing.FontStyle.Bold);
            this.lblMissingValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(175)))), ((int)(((byte)(102)))));
            this.lblMissingValue.Location = new System.Drawing.Point(4, 30);
            this.lblMissingValue.Name = "lblMissingValue";
            this.lblMissingValue.Size = new System.Drawing.Size(144, 78);
            this.lblMissingValue.TabIndex = 13;
            this.lblMissingValue.Text = "20";
            this.lblMissingValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblMissingValue.Click += new System.EventHandler(this.lblMissingValue_Click);
            this.lblMissingValue.MouseHover += new System.EventHandler(this.lblMissingValue_MouseHover);
            // 
            // lblOutdated
            // 
            this.lblOutdated.AutoSize = true;
            this.lblOutdated.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblOutdated.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.lblOutdated.Location = new System.Drawing.Point(386, 50);
            this.lblOutdated.Name = "lblOutdated";
            this.lblOutdated.Size = new System.Drawing.Size(424, 21);
            this.lblOutdated.TabIndex = 16;
            this.lblOutdated.Text = "Your System needs to be scanned for outdated drivers!";
            // 
            // lblCheckFor
            // 
            this.lblCheckFor.AutoSize = true;
            this.lblCheckFor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCheckFor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.lblCheckFor.Location = new System.Drawing.Point(393, 83);
            this.lblCheckFor.Name = "lblCheckFor";
            this.lblCheckFor.Size = new System.Drawing.Size(410, 17);
            this.lblCheckFor.TabIndex = 17;
            this.lblCheckFor.Text = "Check for driver status regularly to keep your system up-to-date";
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = global::GalteVel.Properties.Resources.RHS_BOX_BG;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lblOutOfDateValue);
            this.panel2.Controls.Add(this.lblOutOfDateCount);
            this.panel2.Location = new System.Drawing.Point(320, 171);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(151, 212);
            this.panel2.TabIndex = 19;
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BackgroundImage = global::GalteVel.Properties.Resources.RHS_BOX_BG;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.lblMissingValue);
            this.panel3.Controls.Add(this.lblMissingCount);
            this.panel3.Location = new System.Drawing.Point(481, 172);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(151, 216);
            this.panel3.TabIndex = 20;
            // 
            // panel4
            // 
            this.panel4.AutoSize = true;
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.BackgroundImage = global::GalteVel.Properties.Resources.RHS_BOX_BG;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Controls.Add(this.lblUpToDateValue);
            this.panel4.Controls.Add(this.lblUpToDateCount);
            this.panel4.Location = new System.Drawing.Point(643, 172);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(151, 216);
            this.panel4.TabIndex = 21;
            // 
            // lblScanAgain
            // 
            this.lblScanAgain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblScanAgain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.lblScanAgain.Location = new System.Drawing.Point(811, 362);
            this.lblScanAgain.Name = "lblScanAgain";
            this.lblScanAgain.Size = new System.Drawing.Size(178, 42);
            this.lblScanAgain.TabIndex = 24;
            this.lblScanAgain.Text = "Scan and update your drivers to\r\nkeep your system up to date.";
            this.lblScanAgain.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblScanAgain.Click += new System.EventHandler(this.lblScanAgain_Click);
            this.lblScanAgain.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblScanAgain_MouseClick);
            // 
            // lblLastScan
            // 
            this.lblLastScan.AutoSize = true;
            this.lblLastScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastScan.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.lblLastScan.Location = new System.Drawing.Point(317, 407);
            this.lblLastScan.Name = "lblLastScan";
            this.lblLastScan.Size = new System.Drawing.Size(224, 17);
            this.lblLastScan.TabIndex = 25;
            this.lblLastScan.Text = "Last Scan: 24 Sept 2021 14:40:00";
            // 
            // lblRecommended
            // 
            this.lblRecommended.AutoSize = true;
            this.lblRecommended.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecommended.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.lblRecommended.Location = new System.Drawing.Point(584, 407);
            this.lblRecommended.Name = "lblRecommended";
            this.lblRecommended.Size = new System.Drawing.Size(150, 17);
            this.lblRecommended.TabIndex = 26;
            this.lblRecommended.Text = "Recommended Action:";
            // 
            // lblFixNow
            // 
            this.lblFixNow.AutoSize = true;
            this.lblFixNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFixNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFixNow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(182)))), ((int)(((byte)(221)))));
            this.lblFixNow.Location = new System.Drawing.Point(734, 407);
            this.lblFixNow.Name = "lblFixNow";
            this.lblFixNow.Size = new System.Drawing.Size(56, 17);
            this.lblFixNow.TabIndex = 27;
            this.lblFixNow.Text = "Fix Now";
            this.lblFixNow.Click += new System.EventHandler(this.lblFixNow_Click);
            // 
            // lblUpgrade
            // 
            this.lblUpgrade.AutoSize = true;
            this.lblUpgrade.Font = new System.Drawing.Font("Segoe UI", 20F);
            this.lblUpgrade.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(184)))));
            this.lblUpgrade.Location = new System.Drawing.Point(317, 454);
            this.lblUpgrade.Name = "lblUpgrade";
            this.lblUpgrade.Size = new System.Drawing.Size(221, 37);
            this.lblUpgrade.TabIndex = 28;
            this.lblUpgrade.Text = "Upgrade Benefits";
            // 
            // lblBenefit1
            // 
            this.lblBenefit1.AutoSize = true;
            this.lblBenefit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBenefit1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.lblBenefit1.Location = new System.Drawing.Point(359, 504);
            this.lblBenefit1.Name = "lblBenefit1";
            this.lblBenefit1.Size = new System.Drawing.Size(147, 17);
            this.lblBenefit1.TabIndex = 29;
            this.lblBenefit1.Text = "Reduce Device Errors";
            // 
            // lblBenefit2
            // 
            this.lblBenefit2.AutoSize = true;
            this.lblBenefit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBenefit2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.lblBenefit2.Location = new System.Drawing.Point(359, 539);
            this.lblBenefit2.Name = "lblBenefit2";
            this.lblBenefit2.Size = new System.Drawing.Size(193, 17);
            this.lblBenefit2.TabIndex = 30;
            this.lblBenefit2.Text = "Improve System Performance";
            // 
            // lblBenefit3
            // 
            this.lblBenefit3.AutoSize = true;
            this.lblBenefit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBenefit3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.lblBenefit3.Location = new System.Drawing.Point(359, 576);
            this.lblBenefit3.Name = "lblBenefit3";
            this.lblBenefit3.Size = new System.Drawing.Size(228, 17);
            this.lblBenefit3.TabIndex = 31;
            this.lblBenefit3.Text = "Auto create System Restore Points";
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.AutoSize = true;
            this.btnUpgrade.BackColor = System.Drawing.Color.Transparent;
            this.btnUpgrade.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpgrade.FlatAppearance.BorderSize = 0;
            this.btnUpgrade.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUpgrade.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUpgrade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpgrade.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnUpgrade.Image = global::GalteVel.Properties.Resources.Upgrade_now_N;
            this.btnUpgrade.Location = new System.Drawing.Point(808, 504);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size(190, 48);
            this.btnUpgrade.TabIndex = 35;
            this.btnUpgrade.UseVisualStyleBackColor = false;
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            this.btnUpgrade.MouseLeave += new System.EventHandler(this.btnUpgrade_MouseLeave);
            this.btnUpgrade.MouseHover += new System.EventHandler(this.btnUpgrade_MouseHover);
            // 
            // picTick3
            // 
            this.picTick3.Image = global::GalteVel.Properties.Resources.tick;
            this.picTick3.InitialImage = null;
            this.picTick3.Location = new System.Drawing.Point(322, 572);
            this.picTick3.Name = "picTick3";
            this.picTick3.Size = new System.Drawing.Size(31, 31);
            this.picTick3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picTick3.TabIndex = 34;
            this.picTick3.TabStop = false;
            // 
            // picTick2
            // 
            this.picTick2.Image = global::GalteVel.Properties.Resources.tick;
            this.picTick2.InitialImage = null;
            this.picTick2.Location = new System.Drawing.Point(322, 533);
            this.picTick2.Name = "picTick2";
            this.picTick2.Size = new System.Drawing.Size(31, 31);
            this.picTick2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picTick2.TabIndex = 33;
            this.picTick2.TabStop = false;
            // 
            // picTick1
            // 
            this.picTick1.Image = global::GalteVel.Properties.Resources.tick;
            this.picTick1.InitialImage = null;
            this.picTick1.Location = new System.Drawing.Point(322, 496);
            this.picTick1.Name = "picTick1";
            this.picTick1.Size = new System.Drawing.Size(31, 31);
            this.picTick1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picTick1.TabIndex = 32;
            this.picTick1.TabStop = false;
            // 
            // picImage
            // 
            this.picImage.Image = global::GalteVel.Properties.Resources.scan_icon1;
            this.picImage.Location = new System.Drawing.Point(838, 172);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(122, 121);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picImage.TabIndex = 23;
            this.picImage.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::GalteVel.Properties.Resources.close_N;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Location = new System.Drawing.Point(1007, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(21, 21);
            this.btnClose.TabIndex = 15;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.MouseLeave += new System.EventHandler(this.btnClose_MouseLeave);
            this.btnClose.MouseHover += new System.EventHandler(this.btnClose_MouseHover);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::GalteVel.Properties.Resources.LHS_bg;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.picLogo);
            this.panel1.Controls.Add(this.lblSideTotal);
            this.panel1.Controls.Add(this.btnActivate);
            this.panel1.Controls.Add(this.btnSupport);
            this.panel1.Controls.Add(this.btnAbout);
            this.panel1.Controls.Add(this.btnSettings);
            this.panel1.Controls.Add(this.btnUpdate);
            this.panel1.Controls.Add(this.btnScan);
            this.panel1.Controls.Add(this.btnOverview);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(270, 632);
            this.panel1.TabIndex = 14;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.Image = global::GalteVel.Properties.Resources.logo_bmp;
            this.picLogo.Location = new System.Drawing.Point(1, 0);
            this.picLogo.Margin = new System.Windows.Forms.Padding(0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(269, 115);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // lblSideTotal
            // 
            this.lblSideTotal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.lblSideTotal.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.lblSideTotal.ForeColor = System.Drawing.Color.White;
            this.lblSideTotal.Location = new System.Drawing.Point(172, 144);
            this.lblSideTotal.Name = "lblSideTotal";
            this.lblSideTotal.Size = new System.Drawing.Size(68, 28);
            this.lblSideTotal.TabIndex = 12;
            this.lblSideTotal.Text = "100";
            this.lblSideTotal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnActivate
            // 
            this.btnActivate.AutoSize = true;
            this.btnActivate.BackColor = System.Drawing.Color.Transparent;
            this.btnActivate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnActivate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActivate.FlatAppearance.BorderSize = 0;
            this.btnActivate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnActivate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnActivate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActivate.Image = global::GalteVel.Properties.Resources.Activate_Now;
            this.btnActivate.Location = new System.Drawing.Point(13, 431);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(236, 57);
            this.btnActivate.TabIndex = 22;
            this.btnActivate.UseVisualStyleBackColor = false;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            this.btnActivate.MouseLeave += new System.EventHandler(this.btnActivate_MouseLeave);
            this.btnActivate.MouseHover += new System.EventHandler(this.btnActivate_MouseHover);
            // 
            // btnSupport
            // 
            this.btnSupport.AutoSize = true;
            this.btnSupport.BackColor = System.Drawing.Color.Transparent;
            this.btnSupport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSupport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSupport.FlatAppearance.BorderSize = 0;
            this.btnSupport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSupport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSupport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSupport.Image = global::GalteVel.Properties.Resources.Support2;
            this.btnSupport.Location = new System.Drawing.Point(13, 495);
            this.btnSupport.Name = "btnSupport";
            this.btnSupport.Size = new System.Drawing.Size(236, 57);
            this.btnSupport.TabIndex = 21;
            this.btnSupport.UseVisualStyleBackColor = false;
            this.btnSupport.Click += new System.EventHandler(this.btnSupport_Click);
            this.btnSupport.MouseLeave += new System.EventHandler(this.btnSupport_MouseLeave);
            this.btnSupport.MouseHover += new System.EventHandler(this.btnSupport_MouseHover);
            // 
            // btnAbout
            // 
            this.btnAbout.AutoSize = true;
            this.btnAbout.BackColor = System.Drawing.Color.Transparent;
            this.btnAbout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAbout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAbout.FlatAppearance.BorderSize = 0;
            this.btnAbout.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAbout.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbout.Image = global::GalteVel.Properties.Resources.About1;
            this.btnAbout.Location = new System.Drawing.Point(13, 559);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(236, 57);
            this.btnAbout.TabIndex = 20;
            this.btnAbout.UseVisualStyleBackColor = false;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            this.btnAbout.MouseLeave += new System.EventHandler(this.btnAbout_MouseLeave);
            this.btnAbout.MouseHover += new System.EventHandler(this.btnAbout_MouseHover);
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettings.Image = global::GalteVel.Properties.Resources.Settings_N_png;
            this.btnSettings.Location = new System.Drawing.Point(19, 321);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(230, 60);
            this.btnSettings.TabIndex = 19;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click_1);
            this.btnSettings.MouseLeave += new System.EventHandler(this.btnSettings_MouseLeave);
            this.btnSettings.MouseHover += new System.EventHandler(this.btnSettings_MouseHover);
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdate.FlatAppearance.BorderSize = 0;
            this.btnUpdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUpdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdate.Image = global::GalteVel.Properties.Resources.Update_N_png;
            this.btnUpdate.Location = new System.Drawing.Point(19, 254);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(230, 60);
            this.btnUpdate.TabIndex = 18;
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            this.btnUpdate.MouseLeave += new System.EventHandler(this.btnUpdate_MouseLeave);
            this.btnUpdate.MouseHover += new System.EventHandler(this.btnUpdate_MouseHover);
            // 
            // btnScan
            // 
            this.btnScan.BackColor = System.Drawing.Color.Transparent;
            this.btnScan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnScan.FlatAppearance.BorderSize = 0;
            this.btnScan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnScan.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnScan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScan.Image = global::GalteVel.Properties.Resources.SCAN_N_png;
            this.btnScan.Location = new System.Drawing.Point(19, 188);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(230, 60);
            this.btnScan.TabIndex = 17;
            this.btnScan.UseVisualStyleBackColor = false;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            this.btnScan.MouseLeave += new System.EventHandler(this.btnScan_MouseLeave);
            this.btnScan.MouseHover += new System.EventHandler(this.btnScan_MouseHover);
            // 
            // btnOverview
            // 
            this.btnOverview.BackColor = System.Drawing.Color.Transparent;
            this.btnOverview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOverview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOverview.FlatAppearance.BorderSize = 0;
            this.btnOverview.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOverview.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOverview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOverview.Image = global::GalteVel.Properties.Resources.Overview_N;
            this.btnOverview.Location = new System.Drawing.Point(19, 125);
            this.btnOverview.Name = "btnOverview";
            this.btnOverview.Size = new System.Drawing.Size(230, 60);
            this.btnOverview.TabIndex = 16;
            this.btnOverview.UseVisualStyleBackColor = false;
            this.btnOverview.MouseLeave += new System.EventHandler(this.btnOverview_MouseLeave);
            this.btnOverview.MouseHover += new System.EventHandler(this.btnOverview_MouseHover);
            // 
            // btnUpdateNow
            // 
            this.btnUpdateNow.AutoSize = true;
            this.btnUpdateNow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnUpdateNow.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdateNow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnUpdateNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdateNow.FlatAppearance.BorderSize = 0;
            this.btnUpdateNow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUpdateNow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUpdateNow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateNow.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.btnUpdateNow.ForeColor = System.Drawing.Color.White;
            this.btnUpdateNow.Image = global::GalteVel.Properties.Resources.Fix_Now_N;
            this.btnUpdateNow.Location = new System.Drawing.Point(801, 300);
            this.btnUpdateNow.Name = "btnUpdateNow";
            this.btnUpdateNow.Size = new System.Drawing.Size(206, 56);
            this.btnUpdateNow.TabIndex = 9;
            this.btnUpdateNow.UseVisualStyleBackColor = false;
            this.btnUpdateNow.Click += new System.EventHandler(this.btnUpdateNow_Click);
            this.btnUpdateNow.MouseLeave += new System.EventHandler(this.btnUpdateNow_MouseLeave);
            this.btnUpdateNow.MouseHover += new System.EventHandler(this.btnUpdateNow_MouseHover);
            // 
            // picMainLogo
            // 
            this.picMainLogo.Image = global::GalteVel.Properties.Resources.Overview_icon;
            this.picMainLogo.Location = new System.Drawing.Point(320, 44);
            this.picMainLogo.Name = "picMainLogo";
            this.picMainLogo.Size = new System.Drawing.Size(64, 51);
            this.picMainLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picMainLogo.TabIndex = 36;
            this.picMainLogo.TabStop = false;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = APP_NAME;
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.BalloonTipClicked += new System.EventHandler(this.notifyIcon1_BalloonTipClicked);
            this.notifyIcon1.BalloonTipClosed += new System.EventHandler(this.notifyIcon1_BalloonTipClosed);
            this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemShowApp,
            this.toolStripMenuItemQuitApp});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(187, 48);
            this.contextMenuStrip1.Text = APP_NAME;
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolStripMenuItemShowApp
            // 
            this.toolStripMenuItemShowApp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMenuItemShowApp.ImageTransparentColor = System.Drawing.Color.Red;
            this.toolStripMenuItemShowApp.Name = "toolStripMenuItemShowApp";
            this.toolStripMenuItemShowApp.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItemShowApp.Text = "Show Renrerix Driver Fixer";
            this.toolStripMenuItemShowApp.Click += new System.EventHandler(this.toolStripMenuItemShowApp_Click);
            // 
            // toolStripMenuItemQuitApp
            // 
            this.toolStripMenuItemQuitApp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMenuItemQuitApp.ImageTransparentColor = System.Drawing.Color.Red;
            this.toolStripMenuItemQuitApp.Name = "toolStripMenuItemQuitApp";
            this.toolStripMenuItemQuitApp.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItemQuitApp.Text = "Quit Renrerix Driver Fixer";
            this.toolStripMenuItemQuitApp.Click += new System.EventHandler(this.toolStripMenuItemQuitApp_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.picDriverDownloads);
            this.panel5.Controls.Add(this.picDriverUpdates);
            this.panel5.Controls.Add(this.lblRegd2Value);
            this.panel5.Controls.Add(this.lblRegd1Value);
            this.panel5.Controls.Add(this.lblRegd2);
            this.panel5.Controls.Add(this.lblRegd1);
            this.panel5.Location = new System.Drawing.Point(311, 450);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(701, 158);
            this.panel5.TabIndex = 37;
            // 
            // picDriverDownloads
            // 
            this.picDriverDownloads.Image = global::GalteVel.Properties.Resources.ico_driver_downloads;
            this.picDriverDownloads.Location = new System.Drawing.Point(310, 126);
            this.picDriverDownloads.Name = "picDriverDownloads";
            this.picDriverDownloads.Size = new System.Drawing.Size(20, 20);
            this.picDriverDownloads.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDriverDownloads.TabIndex = 41;
            this.picDriverDownloads.TabStop = false;
            this.picDriverDownloads.Visible = false;
            // 
            // picDriverUpdates
            // 
            this.picDriverUpdates.Image = global::GalteVel.Properties.Resources.ico_driver_updates;
            this.picDriverUpdates.Location = new System.Drawing.Point(310, 97);
            this.picDriverUpdates.Name = "picDriverUpdates";
            this.picDriverUpdates.Size = new System.Drawing.Size(20, 20);
            this.picDriverUpdates.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDriverUpdates.TabIndex = 40;
            this.picDriverUpdates.TabStop = false;
            this.picDriverUpdates.Visible = false;
            // 
            // lblRegd2Value
            // 
            this.lblRegd2Value.AutoSize = true;
            this.lblRegd2Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRegd2Value.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.lblRegd2Value.Location = new System.Drawing.Point(473, 129);
            this.lblRegd2Value.Name = "lblRegd2Value";
            this.lblRegd2Value.Size = new System.Drawing.Size(149, 17);
            this.lblRegd2Value.TabIndex = 33;
            this.lblRegd2Value.Text = "65.8 Gb of Driver data";
            this.lblRegd2Value.Visible = false;
            // 
            // lblRegd1Value
            // 
            this.lblRegd1Value.AutoSize = true;
            this.lblRegd1Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRegd1Value.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.lblRegd1Value.Location = new System.Drawing.Point(473, 109);
            this.lblRegd1Value.Name = "lblRegd1Value";
            this.lblRegd1Value.Size = new System.Drawing.Size(223, 17);
            this.lblRegd1Value.TabIndex = 32;
            this.lblRegd1Value.Text = "8 drivers updated on 25 Feb 2024";
            this.lblRegd1Value.Visible = false;
            // 
            // lblRegd2
            // 
            this.lblRegd2.AutoSize = true;
            this.lblRegd2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRegd2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.lblRegd2.Location = new System.Drawing.Point(348, 130);
            this.lblRegd2.Name = "lblRegd2";
            this.lblRegd2.Size = new System.Drawing.Size(74, 17);
            this.lblRegd2.TabIndex = 31;
            this.lblRegd2.Text = "Download:";
            this.lblRegd2.Visible = false;
            // 
            // lblRegd1
            // 
            this.lblRegd1.AutoSize = true;
            this.lblRegd1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRegd1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.lblRegd1.Location = new System.Drawing.Point(348, 106);
            this.lblRegd1.Name = "lblRegd1";
            this.lblRegd1.Size = new System.Drawing.Size(107, 17);
            this.lblRegd1.TabIndex = 30;
            this.lblRegd1.Text = "Driver Updates:";
            this.lblRegd1.Visible = false;
            this.lblRegd1.Click += new System.EventHandler(this.label2_Click);
            // 
            // btnMin
            // 
            this.btnMin.BackColor = System.Drawing.Color.Transparent;
            this.btnMin.BackgroundImage = global::GalteVel.Properties.Resources.min_N;
            this.btnMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMin.FlatAppearance.BorderSize = 0;
            this.btnMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMin.Location = new System.Drawing.Point(974, 3);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(21, 21);
            this.btnMin.TabIndex = 38;
            this.btnMin.UseVisualStyleBackColor = false;
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            this.btnMin.MouseLeave += new System.EventHandler(this.btnMin_MouseLeave);
            this.btnMin.MouseHover += new System.EventHandler(this.btnMin_MouseHover);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(36)))), ((int)(((byte)(66)))));
            this.panelHeader.Location = new System.Drawing.Point(268, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(782, 37);
            this.panelHeader.TabIndex = 39;
            this.panelHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelHeader_MouseDown);
            this.panelHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelHeader_MouseMove);
            this.panelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelHeader_MouseUp);
            // 
            // panelFooter
            // 
            this.panelFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(152)))), ((int)(((byte)(226)))));
            this.panelFooter.Location = new System.Drawing.Point(268, 625);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(782, 6);
            this.panelFooter.TabIndex = 40;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1050, 631);
            this.ControlBox = false;
            this.Controls.Add(this.panelFooter);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.picMainLogo);
            this.Controls.Add(this.btnUpgrade);
            this.Controls.Add(this.picTick3);
            this.Controls.Add(this.picTick2);
            this.Controls.Add(this.picTick1);
            this.Controls.Add(this.lblBenefit3);
            this.Controls.Add(this.lblBenefit2);
            this.Controls.Add(this.lblBenefit1);
            this.Controls.Add(this.lblUpgrade);
            this.Controls.Add(this.lblFixNow);
            this.Controls.Add(this.lblRecommended);
            this.Controls.Add(this.lblLastScan);
            this.Controls.Add(this.lblScanAgain);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblCheckFor);
            this.Controls.Add(this.lblOutdated);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnUpdateNow);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panelHeader);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = APP_NAME;
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.VisibleChanged += new System.EventHandler(this.frmMain_VisibleChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseUp);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTick3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMainLogo)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDriverDownloads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDriverUpdates)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblOutOfDateCount;
        private System.Windows.Forms.Label lblMissingCount;
        private System.Windows.Forms.Label lblUpToDateCount;
        private System.Windows.Forms.Button btnUpdateNow;
        private System.Windows.Forms.Label lblOutOfDateValue;
        private System.Windows.Forms.Label lblUpToDateValue;
        private System.Windows.Forms.Label lblMissingValue;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Button btnOverview;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Button btnSupport;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Label lblOutdated;
        private System.Windows.Forms.Label lblCheckFor;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Label lblScanAgain;
        private System.Windows.Forms.Label lblLastScan;
        private System.Windows.Forms.Label lblRecommended;
        private System.Windows.Forms.Label lblFixNow;
        private System.Windows.Forms.Label lblUpgrade;
        private System.Windows.Forms.Label lblBenefit1;
        private System.Windows.Forms.Label lblBenefit2;
        private System.Windows.Forms.Label lblBenefit3;
        private System.Windows.Forms.PictureBox picTick1;
        private System.Windows.Forms.PictureBox picTick2;
        private System.Windows.Forms.PictureBox picTick3;
        private System.Windows.Forms.Button btnUpgrade;
        private System.Windows.Forms.Label lblSideTotal;
        private System.Windows.Forms.PictureBox picMainLogo;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowApp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemQuitApp;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnMin;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblRegd1;
        private System.Windows.Forms.Label lblRegd2;
        private System.Windows.Forms.Label lblRegd2Value;
        private System.Windows.Forms.Label lblRegd1Value;
        private System.Windows.Forms.PictureBox picDriverUpdates;
        private System.Windows.Forms.PictureBox picDriverDownloads;
        private System.Windows.Forms.Panel panelFooter;
    }
}
