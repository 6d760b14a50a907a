/*
 * Alert that adds a list box to the shared layout. In init it lists the names of report items that
 * are not categories and whose stat is "1".
 */
using System.Collections.Generic;

namespace GalteVel
{
    public partial class dlgAlert2 : dlgAlert
    {
        public dlgAlert2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the report's outdated drivers; category headings are left out.
        /// </summary>
        public void init(frmMain mainForm, int totalErrors, List<REPORTITEM> report)
        {
            mMainForm = mainForm;
            lblMessage.Text = totalErrors.ToString() + " outdated drivers were found on your PC:";
            // Cleared first so that calling init again does not add the same names twice.
            lstDrivers.Items.Clear();
            foreach (REPORTITEM item in report)
            {
                if (!item.isCategory && item.stat == "1")
                {
                    lstDrivers.Items.Add(item.name);
                }
            }
        }
    }
}
