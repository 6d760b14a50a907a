/*
 * About window that shows the app version and the registration read from Common. Its buttons open
 * the register dialog and restore missing product files. setMainForm must be called before the
 * window closes, because the FormClosed handler shows that main form again. After the register
 * dialog closes, the registration is read again so the labels and the Register button show any
 * change.
 */
using System;
using System.Windows.Forms;

namespace GalteVel
{
    /// <summary>
    /// Shows the version and the registration, opens the register dialog and checks for
    /// updates of the product's essential files.
    /// </summary>
    public partial class frmAbout : Form
    {
        private const string APP_NAME = "Renrerix Driver Fixer";
        /// <summary>
        /// Main form to show again when this window closes; it stays null until setMainForm is
        /// called.
        /// </summary>
        private frmMain frmMain = null;

        public frmAbout()
        {
            InitializeComponent();
            this.Icon = GalteVel.Properties.Resources.renrerix1;
            lblVersion.Text = "Version " + Common.APP_VERSION;
            showRegistration();
        }

        public void setMainForm(frmMain f)
        {
            frmMain = f;
        }

        private void showRegistration()
        {
            REGISTRATION regn = Common.getRegistration();
            // A null or empty hash counts as unregistered; any other value shows the stored email
            // and dates.
            if ((regn.hash == null) || (regn.hash == ""))
            {
                lblRegistration.Text = "Unregistered version";
            }
            else
            {
                lblRegistration.Text = "Registered to: " + regn.email + Environment.NewLine
                    + "Registered on: " + regn.regdOn + Environment.NewLine
                    + "Expires on: " + regn.expiresOn;
            }
            // The Register button is visible only while unregistered, using the same hash test as
            // above.
            btnRegister.Visible = (regn.hash == null) || (regn.hash == "");
        }

        public void showRegnPopup()
        {
            dlgRegister dlg = new dlgRegister();
            dlg.ShowDialog();
            showRegistration();
        }

        #region In-Product Updates
        /// <summary>
        /// Restores the product's essential files when any is missing and tells the user the
        /// version installed.
        /// </summary>
        public void callCheckUpdate()
        {
            // Read before checkForFiles runs, so the message can say whether files were restored
            // or were already present.
            bool missing = Common.areFilesMissing();
            string message;
            try
            {
                Common.checkForFiles();
                message = missing
                    ? "Missing product files were restored. Version " + Common.APP_VERSION + " is installed."
                    : "You have the latest version, " + Common.APP_VERSION + ", installed.";
            }
            catch (Exception ex)
            {
                // Any exception from checkForFiles is shown in the label and the message box
                // instead of being passed on to the caller.
                message = "The product files could not be restored: " + ex.Message;
            }
            lblUpdate.Text = message;
            MessageBox.Show(message, APP_NAME);
        }
        #endregion In-Product Updates

        private void btnRegister_Click(object sender, EventArgs e)
        {
            showRegnPopup();
        }

        private void btnCheckUpdate_Click(object sender, EventArgs e)
        {
            callCheckUpdate();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmAbout_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmMain.Show();
        }
    }
}
