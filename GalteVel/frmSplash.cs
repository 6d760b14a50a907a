using System;
using System.Windows.Forms;

namespace GalteVel
{
    /// <summary>
    /// Shown modally before the main window; it closes itself when its timer ticks.
    /// </summary>
    public partial class frmSplash : Form
    {
        public frmSplash()
        {
            InitializeComponent();
            this.Icon = GalteVel.Properties.Resources.renrerix1;
        }

        private void timClose_Tick(object sender, EventArgs e)
        {
            timClose.Stop();
            Close();
        }
    }
}
