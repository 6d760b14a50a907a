/*
 * Reminder alert after an earlier scan, where init stores the main form and sets a fixed message
 * with no driver count.
 */
namespace GalteVel
{
    public class dlgAlert3 : dlgAlert
    {
        public dlgAlert3()
        {
            lblTitle.Text = "Drivers need your attention!";
        }

        public void init(frmMain mainForm)
        {
            mMainForm = mainForm;
            lblMessage.Text = "Outdated drivers were found on your PC the last time it was scanned. "
                + "Update them now to keep your devices working.";
        }
    }
}
