using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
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
            DialogResult r = DialogResult.None;
            Drive(f, () => r = f.ShowDialog(), steps);
            return r;
        }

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
                var r = Run(f,
                    () => SignIn(f, "http://127.0.0.1:1", "accounting", "acc-pass"),
                    () => (addressMsg = C<Label>(f, "lblStatus").Text) != "",
                    () => SignIn(f, s.ServerUrl.TrimEnd('/'), "accounting", "wrong"),
                    () =>
                    {
                        if ((passwordMsg = C<Label>(f, "lblStatus").Text) == "") return false;
                        stillShown = f.Visible;
                        C<Button>(f, "btnCancel").PerformClick();
                        return true;
                    });
                Assert.Equal(DialogResult.Cancel, r);
                Assert.Contains("did not answer", addressMsg);
                Assert.Contains("wrong login or password", passwordMsg);
                Assert.True(stillShown);
                Assert.True(string.IsNullOrEmpty(util.JWT));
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
                        var pin = Application.OpenForms.OfType<tfa>().FirstOrDefault();
                        if (pin == null) return false;
                        C<TextBox>(pin, "edPin").Text = " 123456 ";
                        C<Button>(pin, "btnOK").PerformClick();
                        return true;
                    });
                Assert.Equal(DialogResult.OK, r);
                Assert.False(string.IsNullOrEmpty(util.JWT));
            }
        }

        [Fact]
        public void Link_dialogs_answer_the_chosen_row_and_an_empty_id_to_remove_the_link()
        {
            var qb = new DataTable();
            qb.Columns.Add("name", typeof(string));
            qb.Columns.Add("id", typeof(string));
            qb.Columns.Add("linked", typeof(bool));
            qb.Rows.Add("Acme Corp", "80000001-1", true);
            qb.Rows.Add("Blue Sky Dental", "80000002-1", false);

            using (var f = new MapSelectQBItem { QBItems = qb })
            {
                Assert.Equal(DialogResult.OK, Run(f, () =>
                {
                    var g = C<DataGridView>(f, "gridItems");
                    g.CurrentCell = g.Rows[1].Cells[0];
                    C<Button>(f, "btnOK").PerformClick();
                    return true;
                }));
                Assert.Equal("Blue Sky Dental", f.SelectedQBItemName);
                Assert.Equal("80000002-1", f.SelectedQBItemId);
            }
            using (var f = new MapSelectQBItem { QBItems = qb })
            {
                Assert.Equal(DialogResult.OK, Run(f, () => { C<Button>(f, "btnRemoveLink").PerformClick(); return true; }));
                Assert.Equal("", f.SelectedQBItemId);
            }

            var aya = new DataTable();
            aya.Columns.Add("name", typeof(string));
            aya.Columns.Add("id", typeof(long));
            aya.Columns.Add("linked", typeof(string));
            aya.Rows.Add("Acme Corp", 3L, "Acme Corp");
            using (var f = new MapSelectGarroNexItem { Items = aya })
            {
                Assert.Equal(DialogResult.OK, Run(f, () => { C<Button>(f, "btnOK").PerformClick(); return true; }));
                Assert.Equal(3L, f.SelectedItemId);
            }
        }

        [Fact]
        public void Account_dialogs_start_from_and_store_the_choice_in_QDat()
        {
            var accounts = new DataTable("QBAccounts");
            accounts.Columns.Add("ID", typeof(string));
            accounts.Columns.Add("FullName", typeof(string));
            accounts.Columns.Add("Type", typeof(string));
            accounts.Rows.Add("I1", "Income - Sales", "Income");
            accounts.Rows.Add("I2", "Income - Service Income", "Income");
            accounts.Rows.Add("C1", "CostOfGoodsSold - Cost of Goods Sold", "CostOfGoodsSold");
            accounts.Rows.Add("A1", "OtherCurrentAsset - Inventory Asset", "OtherCurrentAsset");
            accounts.Rows.Add("B1", "Bank - Checking", "Bank");
            // util keeps the account cache in a private field; this table stands in for it, and
            // the field is set back after so the cache is rebuilt by the next test that loads it
            var cache = typeof(util).GetField("_dtQBAccounts", BindingFlags.NonPublic | BindingFlags.Static);
            object kept = cache.GetValue(null);
            cache.SetValue(null, accounts);
            util.QDat = new QBIIntegrationData { QBInventoryIncomeAccountRef = "I2", QBServiceIncomeAccountRef = "I2" };
            try
            {
                using (var f = new SetQBImportInventoryAccounts())
                {
                    string income = null;
                    int cogsChoices = 0;
                    Assert.Equal(DialogResult.OK, Run(f, () =>
                    {
                        income = C<ComboBox>(f, "cbIncome").Text;
                        cogsChoices = C<ComboBox>(f, "cbCOGS").Items.Count;
                        C<Button>(f, "btnOK").PerformClick();
                        return true;
                    }));
                    Assert.Equal("Income - Service Income", income);
                    Assert.Equal(1, cogsChoices);
                    Assert.Equal(new[] { "I2", "C1", "A1" },
                        new[] { util.QDat.QBInventoryIncomeAccountRef, util.QDat.QBInventoryCOGSAccountRef, util.QDat.QBInventoryAssetAccountRef });
                }

                using (var f = new SetQBImportServiceRateAccounts())
                {
                    Assert.Equal(DialogResult.Cancel, Run(f, () => { C<ComboBox>(f, "cbIncome").SelectedValue = "I1"; C<Button>(f, "btnCancel").PerformClick(); return true; }));
                    Assert.Equal("I2", util.QDat.QBServiceIncomeAccountRef);
                }
                using (var f = new SetQBImportServiceRateAccounts())
                {
                    Assert.Equal(DialogResult.OK, Run(f, () => { C<ComboBox>(f, "cbIncome").SelectedValue = "I1"; C<Button>(f, "btnOK").PerformClick(); return true; }));
                    Assert.Equal("I1", util.QDat.QBServiceIncomeAccountRef);
                }
            }
            finally { cache.SetValue(null, kept); }
        }
    }
}
