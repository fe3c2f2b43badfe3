/*
 * Drives the settings window through the Ui helpers and checks what it shows, saves and publishes.
 * Each test starts with no Setting.json or ZidHistory.json and opens the form. It then acts on
 * named controls and asserts on the controls, the files, the notifier or the messages Ui.Run
 * returns.
 */
using ClassLibrary;
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json;
using RentaRa;
using RentaRa.Resources;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Almanara.Tests
{
    public class SettingFormTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so the files are deleted before every test;
        /// File.Delete does not throw when a file is absent.
        /// </summary>
        public SettingFormTests()
        {
            File.Delete(Ui.ProgramFile("Setting.json"));
            File.Delete(Ui.ProgramFile("ZidHistory.json"));
        }

        private static SettingForm OpenForm()
        {
            SettingForm form = new SettingForm(NullLogger<SettingForm>.Instance);
            form.Show();
            // Pumps pending messages so the Load handler runs and the page is filled before the
            // test reads it.
            Application.DoEvents();
            return form;
        }

        private static void WriteHistory(DateTime? export, DateTime? import, DateTime? failed)
        {
            // Writes the two success times through RegKey.Write, then patches the failure time
            // into the written JSON, so all three values land in the file as given.
            new ServiceSetting.RegKey().Write(NullLogger.Instance, 3, Ui.ProgramFile("ZidHistory.json"), new SynchTimeInfo { SuccessExportLastRunTime = export, SuccessImportLastRunTime = import });
            SynchTimeInfo info = JsonConvert.DeserializeObject<SynchTimeInfo>(File.ReadAllText(Ui.ProgramFile("ZidHistory.json")));
            info.FailedLastRunTime = failed;
            File.WriteAllText(Ui.ProgramFile("ZidHistory.json"), JsonConvert.SerializeObject(info));
        }

        private static void Select(ComboBox combo, string item)
        {
            // Adds the item first so it exists in the list when it is selected.
            combo.Items.Add(item);
            combo.SelectedItem = item;
        }

        [Fact]
        public void A1_WindowOpensWithTheZidPage()
        {
            var messages = Ui.Run(() =>
            {
                SettingForm form = OpenForm();
                ZidService page = form.Controls.Find("ZidService", true).OfType<ZidService>().Single();
                Assert.True(page.Visible);
                // With no history file, the status shows blue.
                Assert.Equal(Color.Blue.ToArgb(), Ui.StatusColor(page).ToArgb());
                Assert.True(File.Exists(Ui.ProgramFile("Setting.json")));
                form.Close();
            });
            Assert.Empty(messages);
        }

        [Fact]
        public void A2_A6_SavedPageIsReadBackOnNextStart_PasswordEncrypted()
        {
            var messages = Ui.Run(() =>
            {
                SettingForm form = OpenForm();
                Ui.Find<ComboBox>(form, "ServerComboBox").Text = "127.0.0.1,1433";
                Ui.Find<TextBox>(form, "textUsername").Text = "sa";
                Ui.Find<TextBox>(form, "textPassword").Text = "S3cret-pass";
                Ui.Find<ComboBox>(form, "DatabasecomboBox").Text = "ZidTest";
                Ui.Find<TextBox>(form, "textSyncImport").Text = "5";
                Ui.Find<ComboBox>(form, "ImportTime").SelectedIndex = 1;
                Ui.Find<DateTimePicker>(form, "ImportEndTime").Value = DateTime.Today.AddHours(22);
                Ui.ButtonByText(form, "Save").PerformClick();
                form.Close();

                SettingForm again = OpenForm();
                Assert.Equal("127.0.0.1,1433", Ui.Find<ComboBox>(again, "ServerComboBox").Text);
                Assert.Equal("sa", Ui.Find<TextBox>(again, "textUsername").Text);
                Assert.Equal("S3cret-pass", Ui.Find<TextBox>(again, "textPassword").Text);
                Assert.Equal("ZidTest", Ui.Find<ComboBox>(again, "DatabasecomboBox").Text);
                Assert.Equal("5", Ui.Find<TextBox>(again, "textSyncImport").Text);
                Assert.Equal(1, Ui.Find<ComboBox>(again, "ImportTime").SelectedIndex);
                Assert.Equal(new TimeSpan(22, 0, 0), Ui.Find<DateTimePicker>(again, "ImportEndTime").Value.TimeOfDay);
                again.Close();
            });
            Assert.Equal(new[] { "Save Successfully" }, messages);
            string file = File.ReadAllText(Ui.ProgramFile("Setting.json"));
            // The password round-trips through the form, yet never appears in the file as plain
            // text.
            Assert.DoesNotContain("S3cret-pass", file);
            UserInfoDTO saved = new ServiceSetting.RegKey().ReadJsonInfo(Ui.ProgramFile("Setting.json"), NullLogger.Instance);
            // Padding puts the Zid entry at its index, while entry 0, written when the file was
            // created, keeps its base URL.
            Assert.Equal(15, saved.SettingInfoList.Count);
            Assert.Equal("ZidTest", saved.SettingInfoList[(int)ServicesEnum.Zid].FormInfo.DbSql);
            Assert.Equal("https://appmanager.example", saved.SettingInfoList[0].FormInfo.BaseUrl);
        }

        [Fact]
        public void A5_FieldChangePublishesTheZidConnectionString()
        {
            Ui.Run(() =>
            {
                SettingForm form = OpenForm();
                Select(Ui.Find<ComboBox>(form, "ServerComboBox"), "127.0.0.1");
                Select(Ui.Find<ComboBox>(form, "DatabasecomboBox"), "ShopDb");
                Ui.Find<TextBox>(form, "textUsername").Text = "notifier-user";
                form.Close();
            });
            // The notifier is a process-wide singleton, so entries from other tests remain;
            // Contains needs only one matching string.
            Assert.Contains(ConnectionStringNotifier.Instance.GetConnectionsForService("ZidService"),
                c => c.Contains("Initial Catalog=ShopDb") && c.Contains("User ID=notifier-user"));
        }

        [Fact]
        public void A7_StatusFromTheHistoryFile_OnLoadAndOnRefresh()
        {
            DateTime now = DateTime.Now;
            WriteHistory(null, now, now.AddHours(-1));
            Ui.Run(() =>
            {
                SettingForm form = OpenForm();
                // Import is at now and the failure an hour earlier, so the later success gives
                // green.
                Assert.Equal(Color.Green.ToArgb(), Ui.StatusColor(form).ToArgb());

                // The failure is now the latest time, which gives red with the ErrorMsg button
                // shown.
                WriteHistory(now.AddHours(-2), now.AddHours(-1), now);
                Ui.Find<Button>(form, "Refreshbutton").PerformClick();
                Assert.Equal(Color.Red.ToArgb(), Ui.StatusColor(form).ToArgb());
                Assert.True(Ui.Find<Button>(form, "ErrorMsg").Visible);

                // Import is again later than the failure, so the status goes back to green.
                WriteHistory(now.AddHours(-2), now, now.AddHours(-1));
                Ui.Find<Button>(form, "Refreshbutton").PerformClick();
                Assert.Equal(Color.Green.ToArgb(), Ui.StatusColor(form).ToArgb());

                // With no times at all the status is blue, as on a fresh start.
                WriteHistory(null, null, null);
                Ui.Find<Button>(form, "Refreshbutton").PerformClick();
                Assert.Equal(Color.Blue.ToArgb(), Ui.StatusColor(form).ToArgb());
                form.Close();
            });
        }

        [Fact]
        public void A8_ErrorMsgOpensThatDaysLogInNotepad()
        {
            string echo = Path.GetTempFileName();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("NOTEPAD_ECHO_FILE", echo);
            // Puts a stub directory first on PATH so the notepad launched here is the stub; the
            // ':' separator and '/' paths assume Unix.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Ui.Root, "stubs", "bin") + ":" + path);
            DateTime failed = new DateTime(2026, 3, 4, 10, 30, 0);
            WriteHistory(null, failed.AddDays(-1), failed);
            try
            {
                Ui.Run(() =>
                {
                    SettingForm form = OpenForm();
                    Ui.Find<Button>(form, "ErrorMsg").PerformClick();
                    // Waits until the stub has written to the echo file.
                    Ui.Pump(() => File.ReadAllText(echo).Length > 0);
                    form.Close();
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
            // The expected file is the failure day's log under Logs beside the executable, named
            // the way Program.cs names its log files.
            Assert.Equal(Path.GetDirectoryName(Application.ExecutablePath) + "/Logs/log2026-03-04.txt", File.ReadAllText(echo).Trim());
        }
    }
}
