namespace GalteVel
{
    public partial class dlgAlert1 : dlgAlert
    {
        public dlgAlert1()
        {
            InitializeComponent();
            this.Icon = GalteVel.Properties.Resources.renrerix1;
        }

        public void init(int totalErrors, frmMain mainForm)
        {
            mMainForm = mainForm;
            lblMessage.Text = "Your PC has " + totalErrors.ToString() + " outdated drivers. "
                + "Outdated drivers cause device errors and slow down your system.";
        }
    }
}
