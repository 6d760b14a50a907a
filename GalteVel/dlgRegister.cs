using System;
using System.Windows.Forms;
using ValleMex.Licensing;

namespace GalteVel
{
    /// <summary>
    /// Takes the e-mail and licence key and has the licence service check them; only a key it
    /// accepts is stored as the registration.
    /// </summary>
    public partial class dlgRegister : Form
    {
        private const string APP_NAME = "Renrerix Driver Fixer";

        public dlgRegister()
        {
            InitializeComponent();
            this.Icon = GalteVel.Properties.Resources.renrerix1;
        }

        /// <summary>
        /// Returns the licence service's answer: empty when the key was accepted and stored.
        /// </summary>
        public string register(string email, string key)
        {
            string answer;
            try
            {
                answer = License.GetInstance().verifyLicense(key, email);
            }
            catch (Exception ex)
            {
                answer = "The licence service could not be reached: " + ex.Message;
            }

            if (answer == "")
            {
                Common.setRegistration(email, key, Common.HASHKEYVALUE);
            }
            return answer;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            string answer = register(txtEmail.Text.Trim(), txtKey.Text.Trim());
            lblMessage.Text = answer;
            if (answer == "")
            {
                MessageBox.Show("Thank you for registering Renrerix Driver Fixer.", APP_NAME);
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
