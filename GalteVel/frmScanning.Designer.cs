namespace GalteVel
{
    partial class frmScanning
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
            this.picScan = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.prgScan = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.picScan)).BeginInit();
            this.SuspendLayout();
            // 
            // picScan
            // 
            this.picScan.Image = global::GalteVel.Properties.Resources.scan_icon1;
            this.picScan.Location = new System.Drawing.Point(189, 30);
            this.picScan.Name = "picScan";
            this.picScan.Size = new System.Drawing.Size(122, 121);
            this.picScan.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.lblTitle.Location = new System.Drawing.Point(0, 165);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(500, 35);
            this.lblTitle.Text = "Scan in progress";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblStatus.Location = new System.Drawing.Point(0, 205);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(500, 25);
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // prgScan
            // 
            this.prgScan.Location = new System.Drawing.Point(50, 240);
            this.prgScan.MarqueeAnimationSpeed = 30;
            this.prgScan.Name = "prgScan";
            this.prgScan.Size = new System.Drawing.Size(400, 20);
            // 
            // frmScanning
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 290);
            this.Controls.Add(this.picScan);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.prgScan);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmScanning";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Renrerix Driver Fixer - Scanning";
            this.Shown += new System.EventHandler(this.frmScanning_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.picScan)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picScan;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ProgressBar prgScan;
    }
}
