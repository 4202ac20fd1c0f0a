/*
 * Drives the auth and tfa dialogs through FormDriver as a user would. Each test shows a dialog
 * modally with Run and hands Drive a list of steps that fill text boxes and press buttons from a
 * UI timer. A step that returns false is tried again on the next tick, so steps that read the
 * status label or look for the pin dialog just wait until it appears. The assertions then check
 * the dialog result and the sign-in state that util keeps in static members.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TalmeVel.Tests.FormDriver;

namespace TalmeVel.Tests
{
    /// <summary>
    /// The dialogs driven as a user would: fields filled and buttons pressed while the dialog is
    /// shown modally (needs a display: xvfb-run).
    /// </summary>
    public class DialogTests
    {
        /// <summary>Shows f modally, runs the steps in turn (FormDriver.Drive) and answers its result</summary>
        static DialogResult Run(Form f, params Func<bool>[] steps)
        {
            // ShowDialog blocks inside Drive's act while the timer runs the steps within the modal
            // loop, so r is assigned once the dialog closes.
            DialogResult r = DialogResult.None;
            Drive(f, () => r = f.ShowDialog(), steps);
            return r;
        }

        /// <summary>
        /// A Drive step that fills the three fields by control name and clicks OK. It always
        /// returns true, so Drive moves to the next step right after the click and leaves any
        /// waiting for the outcome to that step.
        /// </summary>
        static bool SignIn(Form f, string address, string login, string password)
        {
            C<TextBox>(f, "edServerAddress").Text = address;
            C<TextBox>(f, "edLogin").Text = login;
            C<TextBox>(f, "edPassword").Text = password;
            C<Button>(f, "btnOK").PerformClick();
            return true;
        }

        [Fact]
        public void Auth_signs_in_against_the_server()
        {
            using (var s = new StandIns())
            using (var f = new auth())
            {
                Assert.Equal(DialogResult.OK, Run(f, () => SignIn(f, s.ServerUrl, "accounting", "acc-pass")));
                Assert.False(string.IsNullOrEmpty(util.JWT));
                // The roles are tested with HasFlag, so the sign-in only has to include Accounting
                // among possibly other roles.
                Assert.True(util.GarroNexUserRoles.HasFlag(AuthorizationRoles.Accounting));
                Assert.Equal(s.ServerUrl, util.GuessClientUrl);
            }
        }

        [Fact]
        public void Auth_keeps_a_bad_address_and_a_wrong_password_in_the_dialog()
        {
            using (var s = new StandIns())
            using (var f = new auth())
            {
                string addressMsg = "", passwordMsg = "";
                bool stillShown = false;
                // Four steps: sign in at an address expected to give no answer, wait for the
                // status message, retry at the real URL with a wrong password, then wait for the
                // second message and cancel.
                var r = Run(f,
                    () => SignIn(f, "http://127.0.0.1:1", "accounting", "acc-pass"),
                    () => (addressMsg = C<Label>(f, "lblStatus").Text) != "",
                    () => SignIn(f, s.ServerUrl.TrimEnd('/'), "accounting", "wrong"),
                    () =>
                    {
                        // While the label is empty the step returns false and Drive tries it again
                        // on the next tick.
                        if ((passwordMsg = C<Label>(f, "lblStatus").Text) == "") return false;
                        // Visibility is read before Cancel is clicked, which shows that both
                        // failed attempts left the dialog open.
                        stillShown = f.Visible;
                        C<Button>(f, "btnCancel").PerformClick();
                        return true;
                    });
                Assert.Equal(DialogResult.Cancel, r);
                Assert.Contains("did not answer", addressMsg);
                Assert.Contains("wrong login or password", passwordMsg);
                Assert.True(stillShown);
                Assert.True(string.IsNullOrEmpty(util.JWT));

                // a refused login POST: its error does not show the password posted
                var ex = Record.Exception(() => System.Threading.Tasks.Task.Run(() => util.AuthenticateAsync("accounting", "Pa55-wrong")).GetAwaiter().GetResult());
                Assert.NotNull(ex);
                // ToString includes the message, inner exceptions and stack, so the posted
                // password is checked against the whole chain.
                Assert.DoesNotContain("Pa55-wrong", ex.ToString());
            }
        }

        [Fact]
        public void Auth_asks_for_the_tfa_pin()
        {
            using (var s = new StandIns())
            using (var f = new auth())
            {
                var r = Run(f,
                    () => SignIn(f, s.ServerUrl, "tfauser", "tfa-pass"),
                    () =>
                    {
                        // The pin dialog is opened by auth itself, so it is found through
                        // Application.OpenForms; until it exists the step returns false.
                        var pin = Application.OpenForms.OfType<tfa>().FirstOrDefault();
                        if (pin == null) return false;
                        // The pin is padded with spaces, and the OK result below shows that the
                        // sign-in still accepts it.
                        C<TextBox>(pin, "edPin").Text = " 123456 ";
                        C<Button>(pin, "btnOK").PerformClick();
                        return true;
                    });
                Assert.Equal(DialogResult.OK, r);
                Assert.False(string.IsNullOrEmpty(util.JWT));
            }
        }
    }
}
