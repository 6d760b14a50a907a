namespace GalteVel
{
    partial class frmAbout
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
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblRegistration = new System.Windows.Forms.Label();
            this.lblUpdate = new System.Windows.Forms.Label();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnCheckUpdate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.Image = global::GalteVel.Properties.Resources.logo_bmp;
            this.picLogo.Location = new System.Drawing.Point(20, 15);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(269, 115);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.lblTitle.Location = new System.Drawing.Point(20, 140);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(440, 30);
            this.lblTitle.Text = "Renrerix Driver Fixer";
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(20, 175);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(440, 22);
            // 
            // lblRegistration
            // 
            this.lblRegistration.Location = new System.Drawing.Point(20, 205);
            this.lblRegistration.Name = "lblRegistration";
            this.lblRegistration.Size = new System.Drawing.Size(440, 60);
            // 
            // lblUpdate
            // 
            this.lblUpdate.Location = new System.Drawing.Point(20, 270);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(440, 40);
            // 
            // btnRegister
            // 
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            this.btnRegister.Location = new System.Drawing.Point(20, 320);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(130, 28);
            this.btnRegister.TabIndex = 0;
            this.btnRegister.Text = "Register";
            // 
            // btnCheckUpdate
            // 
            this.btnCheckUpdate.Click += new System.EventHandler(this.btnCheckUpdate_Click);
            this.btnCheckUpdate.Location = new System.Drawing.Point(160, 320);
            this.btnCheckUpdate.Name = "btnCheckUpdate";
            this.btnCheckUpdate.Size = new System.Drawing.Size(160, 28);
            this.btnCheckUpdate.TabIndex = 1;
            this.btnCheckUpdate.Text = "Check for updates";
            // 
            // btnClose
            // 
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.Location = new System.Drawing.Point(365, 320);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 28);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            // 
            // frmAbout
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 365);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblRegistration);
            this.Controls.Add(this.lblUpdate);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnCheckUpdate);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Renrerix Driver Fixer - About";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAbout_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblRegistration;
        private System.Windows.Forms.Label lblUpdate;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnCheckUpdate;
        private System.Windows.Forms.Button btnClose;
    }
}
