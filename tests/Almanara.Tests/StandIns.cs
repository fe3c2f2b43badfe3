using ClassLibrary;
using Newtonsoft.Json.Linq;
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Almanara.Tests
{
    // Starts the SQL Server and Zid stand-ins of stubs/ once for the tests that need them.
    public sealed class StandIns : IDisposable
    {
        public const string Catalog = "ZidTest";
        public const string User = "sa";
        public const string Password = "Passw0rd!";
        /// <summary>
        /// Both ports are chosen as field initialisers, so they are fixed before the constructor
        /// starts the stubs and are handed to them on their command lines.
        /// </summary>
        public readonly int SqlPort = DefaultjsonVal.GetRandomUnusedPort();
        public readonly int ZidPort = DefaultjsonVal.GetRandomUnusedPort();
        /// <summary>
        /// The GUID in "N" form has no dashes, and it gives each run its own folder, so runs do not
        /// share SQL data, Zid state or the customers file.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "almanara-tests-" + Guid.NewGuid().ToString("N"));
        private readonly Process _sql;
        private readonly Process _zid;

        public StandIns()
        {
            Directory.CreateDirectory(Folder);
            // The customers file has to exist before the Zid stub starts because its path is
            // passed to it; "[]" starts the stub with no customers, and tests rewrite the file
            // later.
            File.WriteAllText(CustomersFile, "[]");
            _sql = Start("stubs/SqlServer/bin/Debug/net10.0/SqlServerStub.dll", "--port " + SqlPort + " --data " + Folder + "/sql --catalog " + Catalog);
            // Besides its HTTP port, the Zid stub also listens for HTTPS on the fixed port 443
            // with a certificate read from /tmp.
            _zid = Start("stubs/Zid/bin/Debug/net10.0/ZidStub.dll", "--http-port " + ZidPort + " --https-port 443 --cert /tmp/zidstub-cert/oauth.zid.sa.pfx --customers " + CustomersFile + " --state " + Folder + "/zid");
            // The constructor returns only after all three ports answer; each wait gives up after
            // 200 tries 100 ms apart.
            WaitForPort(SqlPort);
            WaitForPort(ZidPort);
            WaitForPort(443);
        }

        public string ServerName { get { return "127.0.0.1," + SqlPort; } }
        public string ZidAddress { get { return "http://127.0.0.1:" + ZidPort; } }
        public string CustomersFile { get { return Path.Combine(Folder, "customers.json"); } }

        public string ConnectionString(string catalog)
        {
            // Connect Timeout=10 limits how long Open waits for a server that never completes the
            // login.
            return "Data Source=" + ServerName + ";Initial Catalog=" + catalog + ";User ID=" + User + ";Password=" + Password + ";Connect Timeout=10";
        }

        /// <summary>
        /// Opens a new connection to the test catalog for each call and returns the first column of
        /// the first row, or null when the query gives no rows; the connection is closed again on
        /// return.
        /// </summary>
        public object Scalar(string sql)
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString(Catalog)))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Same connection handling as Scalar, for statements whose result is not needed.
        /// </summary>
        public void Execute(string sql)
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString(Catalog)))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        // The settings file beside the program with the Zid page (entry 8) pointing at this SQL Server stand-in.
        public void WriteSettings(string server, string database, string importStart = "00:00:00", string importEnd = "23:59:59", int importTime = 0, int importInterval = 0)
        {
            // CreateFile writes a settings file beside the test assembly, which is then read back
            // so that only the Zid entry is changed before SaveUserInfo writes it again.
            string path = Ui.ProgramFile("Setting.json");
            ServiceSetting.RegKey regKey = new ServiceSetting.RegKey();
            regKey.CreateFile(path, Microsoft.Extensions.Logging.Abstractions.NullLogger.Instance);
            UserInfoDTO info = Newtonsoft.Json.JsonConvert.DeserializeObject<UserInfoDTO>(File.ReadAllText(path));
            FormInfo form = info.SettingInfoList[(int)ServicesEnum.Zid].FormInfo;
            form.Servername = server;
            form.Username = User;
            // The login is always the fixture's sa account whatever server is passed, and the
            // password is stored in encrypted form.
            form.Password = Cryptography.EncryptPlainTextToCipherText(Password, Microsoft.Extensions.Logging.Abstractions.NullLogger.Instance);
            form.DbSql = database;
            // With the defaults the start and end times cover the whole day.
            form.ImportStartTime = importStart;
            form.ImportEndTime = importEnd;
            form.ImportTime = importTime;
            form.ImportSyncInterval = importInterval;
            regKey.SaveUserInfo(info, path);
        }

        // Signs in at the Zid stand-in as a browser and the sign-in form would, giving (access_token, authorization).
        public Tuple<string, string> SignIn()
        {
            // Redirects are not followed, so the redirect response from /oauth/authorize can be
            // read for its Location header instead of being sent on to the redirect URI.
            using (HttpClient client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
            {
                // Port 1 on loopback is never contacted; the URI only has to be the same in the
                // authorize and token requests.
                string redirect = "http://127.0.0.1:1/";
                HttpResponseMessage authorize = client.GetAsync(ZidAddress + "/oauth/authorize?client_id=test&response_type=code&redirect_uri=" + Uri.EscapeDataString(redirect)).Result;
                // Takes the text after the first "code=" up to the next "&":
                // "?code=ab%2Fc&state=x" gives "ab%2Fc", which is unescaped to "ab/c" before it is
                // posted.
                string code = authorize.Headers.Location.Query.Split(new[] { "code=" }, StringSplitOptions.None)[1].Split('&')[0];
                HttpResponseMessage token = client.PostAsync(ZidAddress + "/oauth/token", new FormUrlEncodedContent(new[]
                {
                    new System.Collections.Generic.KeyValuePair<string, string>("grant_type", "authorization_code"),
                    new System.Collections.Generic.KeyValuePair<string, string>("client_id", "test"),
                    new System.Collections.Generic.KeyValuePair<string, string>("redirect_uri", redirect),
                    new System.Collections.Generic.KeyValuePair<string, string>("code", Uri.UnescapeDataString(code))
                })).Result;
                JObject body = JObject.Parse(token.Content.ReadAsStringAsync().Result);
                // A field missing from the token response comes back as null in the tuple.
                return Tuple.Create((string)body["access_token"], (string)body["authorization"]);
            }
        }

        /// <summary>
        /// Runs the DLL under dotnet from the repository root that Ui.Root finds. Both output
        /// streams are redirected and read asynchronously by empty handlers, so the stub's output
        /// is drained and discarded instead of filling the pipe and blocking it.
        /// </summary>
        private static Process Start(string dll, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(Ui.Root, dll) + " " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            Process process = Process.Start(info);
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        /// <summary>
        /// Returns as soon as one TCP connect to loopback succeeds; each refused attempt waits 100
        /// ms, and after 200 failures it throws with the port in the message.
        /// </summary>
        private static void WaitForPort(int port)
        {
            for (int i = 0; i < 200; i++)
            {
                try
                {
                    using (TcpClient client = new TcpClient("127.0.0.1", port))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new Exception("stand-in on port " + port + " did not start");
        }

        /// <summary>
        /// Kills only the stubs that are still running, then deletes the temporary folder along
        /// with everything the stubs wrote under it.
        /// </summary>
        public void Dispose()
        {
            foreach (Process process in new[] { _sql, _zid })
            {
                if (!process.HasExited)
                {
                    process.Kill();
                }
            }
            Directory.Delete(Folder, true);
        }
    }

    [CollectionDefinition("stand-ins")]
    public class StandInsCollection : ICollectionFixture<StandIns>
    {
    }
}
