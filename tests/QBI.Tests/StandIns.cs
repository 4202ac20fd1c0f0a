using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

// util is static state: tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalmeVel.Tests
{
    /// <summary>
    /// Test fixture: the GarroNex server stand-in on a free port with a fresh copy of its seed,
    /// and a temp copy of the QuickBooks stand-in's company file.
    /// </summary>
    public sealed class StandIns : IDisposable
    {
        readonly Process server;
        readonly string seedFile;
        readonly StringBuilder serverOutput = new StringBuilder();
        public string ServerUrl { get; }
        public string CompanyFile { get; }

        public StandIns()
        {
            var root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); // the test assembly may run shadow-copied
            while (!Directory.Exists(Path.Combine(root.FullName, "stubs")))
                root = root.Parent;
            string stubs = Path.Combine(root.FullName, "stubs");

            seedFile = Path.GetTempFileName();
            File.Copy(Path.Combine(stubs, "GarroNexServer", "seed.json"), seedFile, true);
            CompanyFile = Path.GetTempFileName();
            string company = Path.Combine(stubs, "QBFC14", "company.json");
            if (File.Exists(company))
                File.Copy(company, CompanyFile, true);
            Environment.SetEnvironmentVariable("QBFC14_COMPANY_FILE", CompanyFile);

            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            ServerUrl = $"http://127.0.0.1:{port}/";

            string dll = Path.Combine(stubs, "GarroNexServer", "bin", "Debug", "net10.0", "GarroNexServer.dll");
            server = new Process
            {
                StartInfo = new ProcessStartInfo("dotnet", $"\"{dll}\" --urls http://127.0.0.1:{port} \"{seedFile}\"")
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }
            };
            server.OutputDataReceived += (s, e) => { lock (serverOutput) serverOutput.AppendLine(e.Data); };
            server.ErrorDataReceived += (s, e) => { lock (serverOutput) serverOutput.AppendLine(e.Data); };
            server.Start();
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();

            using (var c = new HttpClient())
                for (int tries = 0; ; tries++)
                {
                    try
                    {
                        if (c.GetAsync(ServerUrl + util.API_BASE_ROUTE + util.TEST_ROUTE).Result.IsSuccessStatusCode)
                            break;
                    }
                    catch (Exception) { }
                    if (server.HasExited || tries > 150)
                        throw new Exception("GarroNex server stand-in did not start:\n" + ServerOutput);
                    Thread.Sleep(200);
                }

            // no message loop runs here: a Form (util's Waiting window) must not install the WinForms
            // context, or the awaits after it would wait for that loop forever
            WindowsFormsSynchronizationContext.AutoInstall = false;
            util.JWT = null;
            util.QBIntegration = null;
            util.QDat = null;
            util.LOG_AVAILABLE = false;
            util.USE_INVENTORY = false;
            util.ACCOUNTING_INTEGRATION_WORKORDER_STATUS_ID = 0L;
        }

        /// <summary>What the server printed so far (its integration log lines among it)</summary>
        public string ServerOutput { get { lock (serverOutput) return serverOutput.ToString(); } }

        public async Task<bool> SignInAsync()
        {
            Assert.Equal("OK", await util.InitAndConfirmAddressAsync(ServerUrl + util.API_BASE_ROUTE));
            return await util.TryLogin("accounting", "acc-pass");
        }

        /// <summary>Sign in, then the pre-flight steps that follow the licence check in util.InitializeQBI</summary>
        public async Task BehindLicenceAsync()
        {
            Assert.True(await SignInAsync());
            var errors = new StringBuilder();
            Assert.True(await util.IntegrationCheck(errors), errors.ToString());
            util.LOG_AVAILABLE = true;
            util.USE_INVENTORY = (await util.GetAsync("global-biz-setting/client")).ObjectResponse["data"]["useInventory"].Value<bool>();
            Assert.Equal(util.pfstat.OK, await util.QBValidate());
            await util.PopulateQBListCache();
            await util.PopulateAyaListCache();
            Assert.True(await util.ValidateQuickBooksHasMappedItems(errors), errors.ToString());
            Assert.True(await util.EnsureAccountingIntegrationWorkOrderStatus(errors), errors.ToString());
        }

        /// <summary>The ListID of the record named name in a QuickBooks cache table</summary>
        internal static string QBId(System.Data.DataTable t, string name) { return t.Select("FullName = '" + name + "'")[0]["ID"].ToString(); }

        public JObject ReadCompany()
        {
            return JObject.Parse(File.ReadAllText(CompanyFile));
        }

        public void Dispose()
        {
            try { if (!server.HasExited) { server.Kill(); server.WaitForExit(5000); } } catch (Exception) { }
            server.Dispose();
            File.Delete(seedFile);
            File.Delete(CompanyFile);
        }
    }
}
