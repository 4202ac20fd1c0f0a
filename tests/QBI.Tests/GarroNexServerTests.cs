/*
 * Checks util's setup calls against the GarroNex server of StandIns. Each test signs in with
 * SignInAsync, calls one util method and checks both its return value and the static state it
 * leaves: QBIntegration, QDat, the work-order status id or the list caches. Error text goes into a
 * StringBuilder that is reused across calls within a test, so later Contains checks also see
 * earlier messages. That text is passed as the assertion message so that a failure shows it.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace TalmeVel.Tests
{
    /// <summary>
    /// util's GarroNex side against the server stand-in: sign-in, the integration record, the
    /// accounting work-order status, the list caches
    /// </summary>
    public sealed class GarroNexServerTests : IDisposable
    {
        /// <summary>
        /// xUnit makes one instance per test, so each test has its own StandIns.
        /// </summary>
        readonly StandIns s = new StandIns();
        public void Dispose() { s.Dispose(); }

        [Fact]
        public async Task IntegrationCheck_creates_the_record_then_loads_it_and_refuses_it_empty_or_inactive()
        {
            Assert.True(await s.SignInAsync());
            var errors = new StringBuilder();
            Assert.True(await util.IntegrationCheck(errors), errors.ToString());
            long id = util.QBIntegration.Id;
            Assert.True(id > 0);
            // The server's log line is polled for up to 5000 ms rather than checked once.
            Assert.True(SpinWait.SpinUntil(() => s.ServerOutput.Contains("GarroNex QBI Integration installed to GarroNex"), 5000));

            // Clearing util's static record and data makes the next call load the stored record;
            // the same Id below shows that it did not create a second one.
            util.QBIntegration = null;
            util.QDat = null;
            Assert.True(await util.IntegrationCheck(errors), errors.ToString());
            Assert.Equal(id, util.QBIntegration.Id);
            Assert.Equal(util.QBI_INTEGRATION_ID, util.QBIntegration.IntegrationAppId);
            Assert.NotNull(util.QDat);

            // An empty IntegrationData string is stored, and the check refuses it.
            await Store(i => i.IntegrationData = "");
            Assert.False(await util.IntegrationCheck(errors));
            Assert.Contains("QBI Integration data is empty", errors.ToString());

            // The data is valid JSON this time, so the refusal comes only from Active being false.
            await Store(i => { i.IntegrationData = "{}"; i.Active = false; });
            Assert.False(await util.IntegrationCheck(errors));
            Assert.Contains("QBI Integration is currently deactivated", errors.ToString());
        }

        // changes the integration record as it is stored in GarroNex
        static async Task Store(Action<Integration> change)
        {
            change(util.QBIntegration);
            util.QBIntegration.Concurrency = util.CTokenFromResponse(await util.PutAsync("integration", util.QBIntegration));
        }

        [Fact]
        public async Task EnsureAccountingIntegrationWorkOrderStatus_creates_the_status_then_validates_it()
        {
            Assert.True(await s.SignInAsync());
            var errors = new StringBuilder();
            await util.PopulateAyaWOStatusList();
            Assert.True(await util.EnsureAccountingIntegrationWorkOrderStatus(errors), errors.ToString());
            long id = util.ACCOUNTING_INTEGRATION_WORKORDER_STATUS_ID;
            Assert.True(id > 0);

            // The id is reset and the list reloaded, so the second call must find the status it
            // created by its name.
            util.ACCOUNTING_INTEGRATION_WORKORDER_STATUS_ID = 0;
            await util.PopulateAyaWOStatusList();
            Assert.True(await util.EnsureAccountingIntegrationWorkOrderStatus(errors), errors.ToString());
            Assert.Equal(id, util.ACCOUNTING_INTEGRATION_WORKORDER_STATUS_ID);
            // Single would throw if the second call had added a status of the same name.
            var status = util.AyaWOStatusList.Single(z => z.Name == "z_Accounting integration edit");
            Assert.Equal(AuthorizationRoles.Accounting, status.SelectRoles);
            Assert.Equal(5, util.AyaWOStatusList.Count);
        }

        [Fact]
        public async Task EnsureAccountingIntegrationWorkOrderStatus_reports_every_wrong_setting_of_an_existing_status()
        {
            Assert.True(await s.SignInAsync());
            // An existing status is posted with the settings the check rejects: inactive, locking,
            // and selectable by Tech only.
            await util.PostAsync("work-order-status", new WorkOrderStatus
            {
                Name = "z_Accounting integration edit",
                Active = false,
                Locked = true,
                SelectRoles = AuthorizationRoles.Tech,
                RemoveRoles = AuthorizationRoles.Accounting
            });
            await util.PopulateAyaWOStatusList();
            var errors = new StringBuilder();
            Assert.False(await util.EnsureAccountingIntegrationWorkOrderStatus(errors));
            string e = errors.ToString();
            Assert.Contains("SELECT Roles must include Accounting", e);
            Assert.Contains("must be set to Active=true", e);
            Assert.Contains("must *not* be a locking status", e);
            // Accounting in RemoveRoles draws no complaint; only SELECT roles, Active and Locked
            // are reported.
            Assert.DoesNotContain("REMOVE Roles", e);
            // The status id is recorded even though the check fails.
            Assert.True(util.ACCOUNTING_INTEGRATION_WORKORDER_STATUS_ID > 4);
        }

        [Fact]
        public async Task PopulateAyaListCache_reads_every_GarroNex_list()
        {
            Assert.True(await s.SignInAsync());
            await util.PopulateAyaListCache();
            Assert.Equal(new[] { "Acme Corp", "Blue Sky Dental", "GarroNex Only Customer" }, util.AyaClientList.Select(z => z.Name));
            Assert.Equal(new[] { "Parts Depot", "GarroNex Only Vendor" }, util.AyaVendorList.Select(z => z.Name));
            Assert.Equal(85m, util.AyaServiceRateList.Single(z => z.Name == "Labour - Standard").Charge);
            Assert.Equal(0.55m, util.AyaTravelRateList.Single(z => z.Name == "Travel - Local").Charge);
            var gadget = util.AyaPartList.Single(z => z.Name == "Gadget B");
            Assert.Equal(45m, gadget.Charge);
            Assert.Equal(20m, gadget.Cost);
            Assert.True(util.AyaWOStatusList.Single(z => z.Name == "Closed").Locked);
            // Translations are looked up by key, and the expected text is checked for two keys.
            Assert.Equal("Work order status", util.AyaTranslations["WorkOrderStatus"]);
            Assert.Equal("Cancel", util.AyaTranslations["Cancel"]);
        }
    }
}
