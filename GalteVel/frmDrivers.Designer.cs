namespace GalteVel
{
    partial class frmDrivers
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDrivers));
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblSideTotal = new System.Windows.Forms.Label();
            this.btnActivate = new System.Windows.Forms.Button();
            this.btnSupport = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnScan = new System.Windows.Forms.Button();
            this.btnOverview = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.prgDownload = new System.Windows.Forms.ProgressBar();
            this.lblPercent = new System.Windows.Forms.Label();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.lblOutdatedTitle = new System.Windows.Forms.Label();
            this.lblLastScan = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnAct = new System.Windows.Forms.Button();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.lblUpgrade = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnMin = new System.Windows.Forms.Button();
            this.lblPleaseWait = new System.Windows.Forms.Label();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.panelList = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panelFooter2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelFooter.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "Tick16.png");
            this.imgList.Images.SetKeyName(1, "Cross16.png");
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
            this.btnClose.TabIndex = 32;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.MouseLeave += new System.EventHandler(this.btnClose_MouseLeave);
            this.btnClose.MouseHover += new System.EventHandler(this.btnClose_MouseHover);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::GalteVel.Properties.Resources.LHS_bg;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.picLogo);
            this.panel1.Controls.Add(this.lblSideTotal);
            this.panel1.Controls.Add(this.btnActivate);
            this.panel1.Controls.Add(this.btnSupport);
            this.panel1.Controls.Add(this.btnAbout);
            this.panel1.Controls.Add(this.btnSettings);
            this.panel1.Controls.Add(this.btnUp);
            this.panel1.Controls.Add(this.btnScan);
            this.panel1.Controls.Add(this.btnOverview);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(270, 681);
            this.panel1.TabIndex = 44;
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(313, 163);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(732, 152);
            this.panel4.TabIndex = 93;
            // 
            // picLogo
            // 
            this.picLogo.Image = global::GalteVel.Properties.Resources.logo_bmp;
            this.picLogo.Location = new System.Drawing.Point(1, 0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(269, 115);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // lblSideTotal
            // 
            this.lblSideTotal.BackColor = System.Drawing.Color.FromArgb(224, 75, 75);
            this.lblSideTotal.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.lblSideTotal.ForeColor = System.Drawing.Color.White;
            this.lblSideTotal.Location = new System.Drawing.Point(172, 144);
            this.lblSideTotal.Name = "lblSideTotal";
            this.lblSideTotal.Size = new System.Drawing.Size(68, 30);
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
            this.btnActivate.Location = new System.Drawing.Point(13, 464);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(236, 58);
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
            this.btnSupport.Location = new System.Drawing.Point(13, 533);
            this.btnSupport.Name = "btnSupport";
            this.btnSupport.Size = new System.Drawing.Size(236, 58);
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
            this.btnAbout.Location = new System.Drawing.Point(13, 602);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(236, 58);
            this.btnAbout.TabIndex = 20;
            this.btnAbout.UseVisualStyleBackColor = false;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            this.btnAbout.MouseLeave += new System.EventHandler(this.btnAbout_MouseLeave_1);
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
            this.btnSettings.Size = new System.Drawing.Size(230, 65);
            this.btnSettings.TabIndex = 19;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            this.btnSettings.MouseLeave += new System.EventHandler(this.btnSettings_MouseLeave);
            this.btnSettings.MouseHover += new System.EventHandler(this.btnSettings_MouseHover);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUp.FlatAppearance.BorderSize = 0;
            this.btnUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp.Image = global::GalteVel.Properties.Resources.Update_N_png;
            this.btnUp.Location = new System.Drawing.Point(19, 254);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(230, 65);
            this.btnUp.TabIndex = 18;
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            this.btnUp.MouseLeave += new System.EventHandler(this.btnUpdate_MouseLeave);
            this.btnUp.MouseHover += new System.EventHandler(this.btnUpdate_MouseHover);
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
            this.btnScan.Size = new System.Drawing.Size(230, 65);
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
            this.btnOverview.Image = ((System.Drawing.Image)(resources.GetObject("btnOverview.Image")));
            this.btnOverview.Location = new System.Drawing.Point(19, 125);
            this.btnOverview.Name = "btnOverview";
            this.btnOverview.Size = new System.Drawing.Size(230, 65);
            this.btnOverview.TabIndex = 16;
            this.btnOverview.UseVisualStyleBackColor = false;
            this.btnOverview.Click += new System.EventHandler(this.btnOverview_Click);
            this.btnOverview.MouseLeave += new System.EventHandler(this.btnOverview_MouseLeave);
            this.btnOverview.MouseHover += new System.EventHandler(this.btnOverview_MouseHover);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(58, 121, 184);
            this.label1.Location = new System.Drawing.Point(371, 71);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(310, 37);
            this.label1.TabIndex = 58;
            this.label1.Text = "Current Scan Summary";
            // 
            // prgDownload
            // 
            this.prgDownload.Location = new System.Drawing.Point(709, 565);
            this.prgDownload.Name = "prgDownload";
            this.prgDownload.Size = new System.Drawing.Size(223, 15);
            this.prgDownload.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.prgDownload.TabIndex = 19;
            this.prgDownload.Visible = false;
            // 
            // lblPercent
            // 
            this.lblPercent.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblPercent.ForeColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.lblPercent.Location = new System.Drawing.Point(938, 563);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(46, 23);
            this.lblPercent.TabIndex = 81;
            this.lblPercent.Text = "0%";
            // 
            // dgv
            // 
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Location = new System.Drawing.Point(352, 9);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.Size = new System.Drawing.Size(81, 58);
            this.dgv.TabIndex = 82;
            this.dgv.Visible = false;
            // 
            // lblOutdatedTitle
            // 
            this.lblOutdatedTitle.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblOutdatedTitle.ForeColor = System.Drawing.Color.White;
            this.lblOutdatedTitle.Location = new System.Drawing.Point(12, 3);
            this.lblOutdatedTitle.Name = "lblOutdatedTitle";
            this.lblOutdatedTitle.Size = new System.Drawing.Size(361, 19);
            this.lblOutdatedTitle.TabIndex = 83;
            this.lblOutdatedTitle.Text = "26 Outdated Drivers found";
            // 
            // lblLastScan
            // 
            this.lblLastScan.AutoSize = true;
            this.lblLastScan.Font = new System.Drawing.Font("Arial", 9F);
            this.lblLastScan.ForeColor = System.Drawing.Color.White;
            this.lblLastScan.Location = new System.Drawing.Point(499, 5);
            this.lblLastScan.Name = "lblLastScan";
            this.lblLastScan.Size = new System.Drawing.Size(192, 15);
            this.lblLastScan.TabIndex = 85;
            this.lblLastScan.Text = "Last Scan: 24 Sept 2021 14:40:00";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::GalteVel.Properties.Resources.Scan_icon;
            this.pictureBox1.Location = new System.Drawing.Point(302, 65);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 51);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 86;
            this.pictureBox1.TabStop = false;
            // 
            // btnAct
            // 
            this.btnAct.AutoSize = true;
            this.btnAct.BackColor = System.Drawing.Color.Transparent;
            this.btnAct.FlatAppearance.BorderSize = 0;
            this.btnAct.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAct.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnAct.ForeColor = System.Drawing.Color.White;
            this.btnAct.Image = global::GalteVel.Properties.Resources.Activate_Now_N;
            this.btnAct.Location = new System.Drawing.Point(583, 19);
            this.btnAct.Name = "btnAct";
            this.btnAct.Size = new System.Drawing.Size(182, 37);
            this.btnAct.TabIndex = 5;
            this.btnAct.UseVisualStyleBackColor = false;
            this.btnAct.Click += new System.EventHandler(this.btnAct_Click);
            this.btnAct.MouseLeave += new System.EventHandler(this.btnAct_MouseLeave);
            this.btnAct.MouseHover += new System.EventHandler(this.btnAct_MouseHover);
            // 
            // panelFooter
            // 
            this.panelFooter.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.panelFooter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelFooter.Controls.Add(this.lblUpgrade);
            this.panelFooter.Controls.Add(this.btnAct);
            this.panelFooter.Controls.Add(this.dgv);
            this.panelFooter.Location = new System.Drawing.Point(270, 596);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(779, 77);
            this.panelFooter.TabIndex = 87;
            // 
            // lblUpgrade
            // 
            this.lblUpgrade.AutoSize = true;
            this.lblUpgrade.BackColor = System.Drawing.Color.Transparent;
            this.lblUpgrade.Font = new System.Drawing.Font("Arial", 9F);
            this.lblUpgrade.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.lblUpgrade.Location = new System.Drawing.Point(49, 27);
            this.lblUpgrade.Name = "lblUpgrade";
            this.lblUpgrade.Size = new System.Drawing.Size(277, 15);
            this.lblUpgrade.TabIndex = 27;
            this.lblUpgrade.Text = "Upgrade to paid version to update 0 more drivers.";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(255, 175, 102);
            this.panel2.Controls.Add(this.lblOutdatedTitle);
            this.panel2.Controls.Add(this.lblLastScan);
            this.panel2.Location = new System.Drawing.Point(293, 132);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(732, 28);
            this.panel2.TabIndex = 88;
            // 
            // btnMin
            // 
            this.btnMin.BackgroundImage = global::GalteVel.Properties.Resources.min_N;
            this.btnMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMin.FlatAppearance.BorderSize = 0;
            this.btnMin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMin.Location = new System.Drawing.Point(974, 3);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(21, 21);
            this.btnMin.TabIndex = 89;
            this.btnMin.UseVisualStyleBackColor = true;
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            this.btnMin.MouseLeave += new System.EventHandler(this.btnMin_MouseLeave);
            this.btnMin.MouseHover += new System.EventHandler(this.btnMin_MouseHover);
            // 
            // lblPleaseWait
            // 
            this.lblPleaseWait.AutoSize = true;
            this.lblPleaseWait.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPleaseWait.ForeColor = System.Drawing.Color.Green;
            this.lblPleaseWait.Location = new System.Drawing.Point(295, 565);
            this.lblPleaseWait.Name = "lblPleaseWait";
            this.lblPleaseWait.Size = new System.Drawing.Size(337, 15);
            this.lblPleaseWait.TabIndex = 90;
            this.lblPleaseWait.Text = "Please wait while Renrerix Driver Fixer is updating the driver..";
            this.lblPleaseWait.Visible = false;
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(17, 36, 66);
            this.panelHeader.Location = new System.Drawing.Point(270, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(780, 34);
            this.panelHeader.TabIndex = 91;
            this.panelHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelHeader_MouseDown);
            this.panelHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelHeader_MouseMove);
            this.panelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelHeader_MouseUp);
            // 
            // panelList
            // 
            this.panelList.AutoScroll = true;
            this.panelList.Location = new System.Drawing.Point(294, 189);
            this.panelList.Name = "panelList";
            this.panelList.Size = new System.Drawing.Size(732, 370);
            this.panelList.TabIndex = 93;
            this.panelList.Paint += new System.Windows.Forms.PaintEventHandler(this.panelList_Paint);
            // 
            // label2
            // 
            this.label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label2.Location = new System.Drawing.Point(302, 163);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(250, 22);
            this.label2.TabIndex = 94;
            this.label2.Text = "Driver Details";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label3.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label3.Location = new System.Drawing.Point(529, 163);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(170, 22);
            this.label3.TabIndex = 95;
            this.label3.Text = "Version";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label4
            // 
            this.label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label4.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label4.Location = new System.Drawing.Point(714, 163);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(154, 22);
            this.label4.TabIndex = 96;
            this.label4.Text = "Driver Age";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label5
            // 
            this.label5.Cursor = System.Windows.Forms.Cursors.Default;
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label5.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label5.Location = new System.Drawing.Point(899, 163);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 22);
            this.label5.TabIndex = 96;
            this.label5.Text = "Status";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelFooter2
            // 
            this.panelFooter2.BackColor = System.Drawing.Color.FromArgb(2, 152, 226);
            this.panelFooter2.Location = new System.Drawing.Point(236, 674);
            this.panelFooter2.Name = "panelFooter2";
            this.panelFooter2.Size = new System.Drawing.Size(814, 6);
            this.panelFooter2.TabIndex = 97;
            // 
            // frmDrivers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1050, 680);
            this.Controls.Add(this.panelFooter2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panelList);
            this.Controls.Add(this.lblPleaseWait);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelFooter);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblPercent);
            this.Controls.Add(this.prgDownload);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panelHeader);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "frmDrivers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Renrerix Driver Fixer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDrivers_FormClosing);
            this.Load += new System.EventHandler(this.frmDrivers_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmDrivers_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmDrivers_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmDrivers_MouseUp);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelFooter.ResumeLayout(false);
            this.panelFooter.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblSideTotal;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Button btnSupport;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.Button btnOverview;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar prgDownload;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.Label lblOutdatedTitle;
        private System.Windows.Forms.Label lblLastScan;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnAct;
        private System.Windows.Forms.Panel panelFooter;
        private System.Windows.Forms.Label lblUpgrade;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnMin;
        private System.Windows.Forms.Label lblPleaseWait;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panelList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelFooter2;
    }
}
