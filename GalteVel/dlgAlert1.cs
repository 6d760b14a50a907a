/*
 * Alert that puts a first-warning title on the shared dlgAlert layout and has init fill the
 * message with the count of outdated drivers.
 */
namespace GalteVel
{
    public class dlgAlert1 : dlgAlert
    {
        public dlgAlert1()
        {
            lblTitle.Text = "Outdated drivers found!";
        }

        public void init(int totalErrors, frmMain mainForm)
        {
            mMainForm = mainForm;
            lblMessage.Text = "Your PC has " + totalErrors.ToString() + " outdated drivers. "
                + "Outdated drivers cause device errors and slow down your system.";
        }
    }
}
