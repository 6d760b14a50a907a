using System;
using System.Windows.Forms;

namespace GalteVel
{
    /// <summary>
    /// What the three alert dialogs share: their fix button opens the list of outdated drivers,
    /// and closing puts the main window back where it was before the alert moved it away.
    /// </summary>
    public class dlgAlert : Form
    {
        protected frmMain mMainForm = null;

        protected void btnFixNow_Click(object sender, EventArgs e)
        {
            Close();
            mMainForm.fixNox();
        }

        protected void btnLater_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (mMainForm.Left < 0)
            {
                mMainForm.Left = mMainForm.mLeftPosSaved;
            }
            base.OnFormClosed(e);
        }
    }
}
