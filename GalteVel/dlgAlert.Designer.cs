namespace GalteVel
{
    partial class dlgAlert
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnFixNow = new System.Windows.Forms.Button();
            this.btnLater = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(70)))), ((int)(((byte)(31)))));
            this.lblTitle.Location = new System.Drawing.Point(15, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(370, 30);
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblMessage.Location = new System.Drawing.Point(15, 50);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(370, 60);
            // 
            // btnFixNow
            // 
            this.btnFixNow.Image = global::GalteVel.Properties.Resources.Fix_Now_N;
            this.btnFixNow.Location = new System.Drawing.Point(15, 120);
            this.btnFixNow.Name = "btnFixNow";
            this.btnFixNow.Size = new System.Drawing.Size(206, 56);
            this.btnFixNow.TabIndex = 0;
            this.btnFixNow.Text = "Fix Now";
            this.btnFixNow.Click += new System.EventHandler(this.btnFixNow_Click);
            // 
            // btnLater
            // 
            this.btnLater.Location = new System.Drawing.Point(290, 134);
            this.btnLater.Name = "btnLater";
            this.btnLater.Size = new System.Drawing.Size(95, 28);
            this.btnLater.TabIndex = 1;
            this.btnLater.Text = "Later";
            this.btnLater.Click += new System.EventHandler(this.btnLater_Click);
            // 
            // dlgAlert
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 190);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnFixNow);
            this.Controls.Add(this.btnLater);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "dlgAlert";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Renrerix Driver Fixer";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.Label lblTitle;
        protected System.Windows.Forms.Label lblMessage;
        protected System.Windows.Forms.Button btnFixNow;
        protected System.Windows.Forms.Button btnLater;
    }
}
