using ClassLibrary;
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json;
using RentaRa;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using ZidIntService;

namespace Almanara.Tests
{
    // The integration service's own calls, as its worker makes them on each tick.
    [Collection("stand-ins")]
    public class ZidServiceTests
    {
        private readonly StandIns _standIns;
        private readonly string _history = Ui.ProgramFile("ZidHistory.json");

        public ZidServiceTests(StandIns standIns)
        {
            _standIns = standIns;
            File.Delete(_history);
            foreach (string table in new[] { "daldatraCust", "daldatraLogFile", "daldatraVertexSetting", "daldatraVertexImport" })
            {
                _standIns.Execute("DELETE FROM " + table);
            }
            // bCustomers = 1 with both bill flags at 0 leaves customers as the only import
            // switched on; a test can turn bSellBill on.
            _standIns.Execute("INSERT INTO daldatraVertexImport (ID, UserID, bCustomers, bSellBill, bReturnBill) VALUES ('" + Guid.NewGuid() + "', '" + Guid.NewGuid() + "', 1, 0, 0)");
            _standIns.Execute("INSERT INTO daldatraCust (ID, Number, Name, Mobile) VALUES ('" + Guid.NewGuid() + "', 1, 'Already here', '0500000003')");
            // Customer i gets id 100+i and mobile "050000000"+i, so customer 3's 0500000003
            // matches the row inserted above, and customer 2 is the only business.
            File.WriteAllText(_standIns.CustomersFile, JsonConvert.SerializeObject(Enumerable.Range(1, 7).Select(i => new
            {
                id = 100 + i,
                name = "Customer " + i,
                mobile = "050000000" + i,
                email = "c" + i + "@shop.example",
                type = i == 2 ? "business" : "individual",
                city = new { id = 1, name = "Riyadh", country_name = "Saudi Arabia", country_code = "SA" }
            })));
        }

        private void RunTick(string accessToken, string authorization, string importStart = "00:00:00", string importEnd = "23:59:59", int importTime = 0, int importInterval = 0, string server = null)
        {
            _standIns.Execute("INSERT INTO daldatraVertexSetting (ID, Company, TokenAPI, ApiAuthorization) VALUES ('" + Guid.NewGuid() + "', '" + _standIns.ZidAddress + "', '" + accessToken + "', '" + authorization + "')");
            _standIns.WriteSettings(server ?? _standIns.ServerName, StandIns.Catalog, importStart, importEnd, importTime, importInterval);
            // Reading Setting.json back through ReadJsonInfo gives the service the same settings
            // object the program would load, encrypted password included.
            UserInfoDTO userInfo = new ServiceSetting.RegKey().ReadJsonInfo(Ui.ProgramFile("Setting.json"), NullLogger.Instance);
            // Wait blocks until each step ends; export finishes before import starts, and both use
            // the same history file.
            ZidIntServiceSync.ZidServiceIntSyncExport(_history, NullLogger.Instance, userInfo).Wait();
            ZidIntServiceSync.ZidServiceIntSyncImport(_history).Wait();
        }

        private SynchTimeInfo History()
        {
            return JsonConvert.DeserializeObject<SynchTimeInfo>(File.ReadAllText(_history));
        }

        [Fact]
        public void B2_NewZidCustomersBecomeErpCustomers_ImportTimeRecorded_StatusGreen()
        {
            Tuple<string, string> tokens = _standIns.SignIn();
            RunTick(tokens.Item1, tokens.Item2);

            // Seven rows means the existing one plus six new, because customer 3 matches the
            // existing mobile and is not added again. The test expects six log rows, type 1 for
            // the business customer and numbers going up to 7.
            Assert.Equal(7, Convert.ToInt32(_standIns.Scalar("SELECT COUNT(*) FROM daldatraCust")));
            Assert.Equal(1, Convert.ToInt32(_standIns.Scalar("SELECT COUNT(*) FROM daldatraCust WHERE Mobile = '0500000003'")));
            Assert.Equal(6, Convert.ToInt32(_standIns.Scalar("SELECT COUNT(*) FROM daldatraLogFile")));
            Assert.Equal(1, Convert.ToInt32(_standIns.Scalar("SELECT type FROM daldatraCust WHERE Mobile = '0500000002'")));
            Assert.Equal(7, Convert.ToInt32(_standIns.Scalar("SELECT MAX(Number) FROM daldatraCust")));
            Assert.NotNull(History().SuccessImportLastRunTime);
            Assert.Null(History().FailedLastRunTime);
            // The shared static connection must be closed again after the tick.
            Assert.False(ZidIntServiceQuery.connection.IsOpen());

            // A form opened after the successful tick is expected to show a green status picture.
            Color status = Color.Empty;
            Ui.Run(() =>
            {
                SettingForm form = new SettingForm(NullLogger<SettingForm>.Instance);
                form.Show();
                Application.DoEvents();
                status = Ui.StatusColor(form);
                form.Close();
            });
            Assert.Equal(Color.Green.ToArgb(), status.ToArgb());
        }

        [Fact]
        public void B2_SellBillsOnWithoutBillStatuses_CustomersImported_ImportTimeRecorded()
        {
            // Sell bills switched on with no bill statuses present must not stop the customer
            // import.
            _standIns.Execute("UPDATE daldatraVertexImport SET bSellBill = 1");
            Tuple<string, string> tokens = _standIns.SignIn();
            RunTick(tokens.Item1, tokens.Item2);

            Assert.Equal(7, Convert.ToInt32(_standIns.Scalar("SELECT COUNT(*) FROM daldatraCust")));
            Assert.NotNull(History().SuccessImportLastRunTime);
            Assert.Null(History().FailedLastRunTime);
        }

        [Fact]
        public void B2_TokenRefusedByZid_FailureRecorded_NothingAdded()
        {
            // Zid refuses tokens it never issued, so only the existing customer remains and a
            // failure time is recorded in place of a success time.
            RunTick("not-issued", "not-issued");

            Assert.Equal(1, Convert.ToInt32(_standIns.Scalar("SELECT COUNT(*) FROM daldatraCust")));
            Assert.NotNull(History().FailedLastRunTime);
            Assert.Null(History().SuccessImportLastRunTime);
        }

        [Fact]
        public void B2_DatabaseServerNeverAnswers_ImportGivesUp_FailureRecorded()
        {
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            // The listener accepts but never replies, so the database connection hangs; RunTick
            // runs on a task so the test stops waiting after 60 s, and it then expects the tick to
            // have ended with a failure recorded.
            Task tick = Task.Run(() => RunTick("not-issued", "not-issued", server: "127.0.0.1," + ((IPEndPoint)silent.LocalEndpoint).Port));
            bool ended = tick.Wait(TimeSpan.FromSeconds(60));
            silent.Stop();

            Assert.True(ended);
            Assert.NotNull(History().FailedLastRunTime);
        }

        [Fact]
        public void B2_OutsideTheStartEndWindow_NothingRuns()
        {
            Tuple<string, string> tokens = _standIns.SignIn();
            // The window lies in the other half of the day, 13:00 to 14:00 before noon and 01:00
            // to 02:00 from noon on, so the current time is always outside it.
            bool morning = DateTime.Now.Hour < 12;
            RunTick(tokens.Item1, tokens.Item2, morning ? "13:00:00" : "01:00:00", morning ? "14:00:00" : "02:00:00");

            Assert.Equal(1, Convert.ToInt32(_standIns.Scalar("SELECT COUNT(*) FROM daldatraCust")));
            // The absence of a history file shows that the tick wrote nothing.
            Assert.False(File.Exists(_history));
        }

        [Fact]
        public void B2_ImportNotDueBeforeItsInterval_NothingRuns()
        {
            // A fresh history is written first, and its SuccessImportLastRunTime must be unchanged
            // after a tick run with importTime and importInterval both set to 1.
            new ServiceSetting.RegKey().Write(NullLogger.Instance, 1, _history, new SynchTimeInfo());
            DateTime? lastImport = History().SuccessImportLastRunTime;
            Tuple<string, string> tokens = _standIns.SignIn();
            RunTick(tokens.Item1, tokens.Item2, importTime: 1, importInterval: 1);

            Assert.Equal(1, Convert.ToInt32(_standIns.Scalar("SELECT COUNT(*) FROM daldatraCust")));
            Assert.Equal(lastImport, History().SuccessImportLastRunTime);
        }
    }
}
