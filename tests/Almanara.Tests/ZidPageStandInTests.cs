using Microsoft.Extensions.Logging.Abstractions;
using RentaRa;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Almanara.Tests
{
    [Collection("stand-ins")]
    public class ZidPageStandInTests
    {
        private readonly StandIns _standIns;

        public ZidPageStandInTests(StandIns standIns)
        {
            _standIns = standIns;
            // Removes sync history left by an earlier test; File.Delete does nothing when the file
            // is missing.
            File.Delete(Ui.ProgramFile("ZidHistory.json"));
        }

        /// <summary>
        /// Show followed by one DoEvents lets the form's load handling run before the test touches
        /// its controls; this must be called on the UI thread inside Ui.Run.
        /// </summary>
        private static SettingForm OpenForm()
        {
            SettingForm form = new SettingForm(NullLogger<SettingForm>.Instance);
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void A3_ServerListOffersLocal()
        {
            _standIns.WriteSettings("", "");
            Ui.Run(() =>
            {
                SettingForm form = OpenForm();
                ComboBox servers = Ui.Find<ComboBox>(form, "ServerComboBox");
                // Opening the drop-down must leave "(local)" among the entries, even with an empty
                // server in the settings.
                servers.DroppedDown = true;
                Application.DoEvents();
                Assert.Contains("(local)", servers.Items.Cast<string>());
                servers.DroppedDown = false;
                form.Close();
            });
        }

        [Fact]
        public void A4_ConnectListsTheStandInsCatalogs()
        {
            _standIns.WriteSettings(_standIns.ServerName, "");
            System.Collections.Generic.List<string> databases = null;
            var messages = Ui.Run(() =>
            {
                SettingForm form = OpenForm();
                Ui.Find<Button>(form, "ConnectButton").PerformClick();
                databases = Ui.Find<ComboBox>(form, "DatabasecomboBox").Items.Cast<string>().ToList();
                form.Close();
            });
            Assert.Equal(new[] { "Connection and get data Successed" }, messages);
            Assert.Contains("master", databases);
            Assert.Contains(StandIns.Catalog, databases);
        }

        [Fact]
        public void A4_ConnectToAWrongServer_ListStaysEmpty()
        {
            // A port that was just found free has nothing listening on it, so the connect fails,
            // the list stays empty and the single message has nothing after its colon.
            _standIns.WriteSettings("127.0.0.1," + ClassLibrary.DefaultjsonVal.GetRandomUnusedPort(), "");
            int count = -1;
            var messages = Ui.Run(() =>
            {
                SettingForm form = OpenForm();
                Ui.Find<Button>(form, "ConnectButton").PerformClick();
                count = Ui.Find<ComboBox>(form, "DatabasecomboBox").Items.Count;
                form.Close();
            });
            Assert.Equal(0, count);
            Assert.Equal(new[] { "Connection and get data Falid : " }, messages);
        }

        /// <summary>
        /// Resets daldatraVertexSetting to one row holding 'old-token', so a test can tell whether
        /// the form stored a new token, then writes the settings and clicks Generate Token with
        /// browserFolder first on PATH. The ':' separator is the Linux one. The finally block
        /// restores PATH even when Run throws, so later tests use the normal lookup.
        /// </summary>
        private System.Collections.Generic.List<string> GenerateToken(string browserFolder, string database, string server = null)
        {
            _standIns.Execute("DELETE FROM daldatraVertexSetting");
            _standIns.Execute("INSERT INTO daldatraVertexSetting (ID, Company, TokenAPI) VALUES ('" + Guid.NewGuid() + "', 'https://api.zid.sa', 'old-token')");
            _standIns.WriteSettings(server ?? _standIns.ServerName, database);
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", browserFolder + ":" + path);
            try
            {
                return Ui.Run(() =>
                {
                    SettingForm form = OpenForm();
                    Ui.Find<Button>(form, "GenerateToken").PerformClick();
                    form.Close();
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void A9_GenerateToken_TokensOfTheZidSignInEndInTheChosenDatabase()
        {
            var messages = GenerateToken(Path.Combine(Ui.Root, "stubs", "bin"), StandIns.Catalog);
            Assert.Equal(new[] { "Generate Token Successfully" }, messages);
            string token = (string)_standIns.Scalar("SELECT TokenAPI FROM daldatraVertexSetting");
            string authorization = (string)_standIns.Scalar("SELECT ApiAuthorization FROM daldatraVertexSetting");
            using (var client = new System.Net.Http.HttpClient())
            {
                client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", authorization);
                client.DefaultRequestHeaders.Add("X-Manager-Token", token);
                Assert.True(client.GetAsync(_standIns.ZidAddress + "/v1/managers/store/customers?page=1").Result.IsSuccessStatusCode);
            }
        }

        [Fact]
        public void A9_GenerateToken_DatabaseServerNeverAnswers_GivesUpWithItsMessage()
        {
            // Port 0 lets the system choose a port, and the listener accepts connections without
            // ever answering, so the form's database call hangs. The work runs on a task so that
            // the 60 s wait can fail the test instead of hanging it.
            System.Net.Sockets.TcpListener silent = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            silent.Start();
            var run = System.Threading.Tasks.Task.Run(() => GenerateToken(Path.Combine(Ui.Root, "stubs", "bin"), StandIns.Catalog, "127.0.0.1," + ((System.Net.IPEndPoint)silent.LocalEndpoint).Port));
            bool ended = run.Wait(TimeSpan.FromSeconds(60));
            silent.Stop();

            Assert.True(ended);
            Assert.Contains("save update to db  Token Faild", run.Result);
        }

        [Fact]
        public void A9_GenerateToken_NoDatabaseChosen_NoSignIn()
        {
            string echo = Path.GetTempFileName();
            // The temporary file starts out empty and its path is passed to the browser script
            // through XDG_OPEN_ECHO_FILE; the test expects it still to be empty afterwards.
            Environment.SetEnvironmentVariable("XDG_OPEN_ECHO_FILE", echo);
            var messages = GenerateToken(Path.Combine(Ui.Root, "stubs", "bin"), "");
            Environment.SetEnvironmentVariable("XDG_OPEN_ECHO_FILE", null);
            // Without a database chosen, the only message expected is the one asking for a
            // database.
            Assert.Equal(new[] { "يرجى اختيار قاعدة البيانات" }, messages);
            Assert.Equal("", File.ReadAllText(echo));
        }

        [Fact]
        public void A9_GenerateToken_RefusedCode_SavesNothing()
        {
            // a browser that brings back a code that the sign-in never issued
            string browser = Path.Combine(_standIns.Folder, "forged-browser");
            Directory.CreateDirectory(browser);
            // python3 reads redirect_uri from the query of the URL given as the first argument;
            // curl then requests that address with code=forged in the background, so the script
            // returns at once.
            File.WriteAllText(Path.Combine(browser, "xdg-open"), "#!/bin/bash\nredirect=$(python3 -c 'import sys,urllib.parse as u;print(u.parse_qs(u.urlparse(sys.argv[1]).query)[\"redirect_uri\"][0])' \"$1\")\ncurl -s \"${redirect}?code=forged\" > /dev/null &\n");
            // The script has to be executable for the lookup on PATH to run it.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(browser, "xdg-open")).WaitForExit();
            var messages = GenerateToken(browser, StandIns.Catalog);
            Assert.Equal(new[] { "لم يتم تسجيل الدخول." }, messages);
            // The row still holds 'old-token', which shows that the refused code led to nothing
            // being saved.
            Assert.Equal("old-token", _standIns.Scalar("SELECT TokenAPI FROM daldatraVertexSetting"));
        }
    }
}
