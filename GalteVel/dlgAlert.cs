using System;
using System.Windows.Forms;

namespace GalteVel
{
    /// <summary>
    /// What the three alert dialogs share: a title, a message, a fix button that opens the list
    /// of outdated drivers, and putting the main window back, when closed, where it was before the
    /// alert moved it away.
    /// </summary>
    public partial class dlgAlert : Form
    {
        protected frmMain mMainForm = null;

        public dlgAlert()
        {
            InitializeComponent();
            this.Icon = GalteVel.Properties.Resources.renrerix1;
        }

        protected void btnFixNow_Click(object sender, EventArgs e)
        {
            Close();
            mMainForm.fixNow();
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
