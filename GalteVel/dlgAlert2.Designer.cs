namespace GalteVel
{
    partial class dlgAlert2
    {
        private void InitializeComponent()
        {
            this.lstDrivers = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "Your drivers need updating!";
            // 
            // lstDrivers
            // 
            this.lstDrivers.Location = new System.Drawing.Point(15, 115);
            this.lstDrivers.Name = "lstDrivers";
            this.lstDrivers.Size = new System.Drawing.Size(370, 120);
            // 
            // btnFixNow
            // 
            this.btnFixNow.Location = new System.Drawing.Point(15, 250);
            // 
            // btnLater
            // 
            this.btnLater.Location = new System.Drawing.Point(290, 264);
            // 
            // dlgAlert2
            // 
            this.ClientSize = new System.Drawing.Size(400, 320);
            this.Controls.Add(this.lstDrivers);
            this.Name = "dlgAlert2";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox lstDrivers;
    }
}
