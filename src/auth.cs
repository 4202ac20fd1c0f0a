using System;
using System.Windows.Forms;
using TalmeVel.Properties;

namespace TalmeVel
{
    /// <summary>
    /// Sign-in dialog shown first by util.InitializeQBI. OK checks the server address, then signs
    /// in with util.TryLogin; a failure is shown here and the dialog stays open. It closes with OK
    /// only after a successful sign-in, or with Cancel, which stops start-up.
    /// </summary>
    public partial class auth : Form
    {
        public auth()
        {
            InitializeComponent();
            Icon = Resources.logo;
        }

        private async void btnOK_Click(object sender, EventArgs e)
        {
            lblStatus.Text = "";
            // The address is kept with a trailing slash so the API route and the browser address
            // can be appended to it.
            string address = edServerAddress.Text.Trim();
            if (!address.EndsWith("/"))
                address += "/";

            btnOK.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                string res = await util.InitAndConfirmAddressAsync(address + util.API_BASE_ROUTE);
                if (res != "OK")
                {
                    lblStatus.Text = "Server address " + address + " did not answer:\r\n" + res;
                    return;
                }

                // False means the server refused the login and password, or the PIN dialog was
                // cancelled; other server errors throw and are shown the same way.
                if (!await util.TryLogin(edLogin.Text.Trim(), edPassword.Text))
                {
                    lblStatus.Text = "Login failed: wrong login or password";
                    return;
                }

                //the main window opens this address in a browser
                util.GuessClientUrl = address;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                lblStatus.Text = "Login failed:\r\n" + ex.Message;
            }
            finally
            {
                btnOK.Enabled = true;
                Cursor.Current = Cursors.Default;
            }
        }
    }//eoc
}//eons
