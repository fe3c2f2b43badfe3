/*
 * Lets the user choose a SQL Server, login and database for the Zid sync, set export and import
 * intervals and daily time windows, and see the status of the last run. LoadZidPage copies a
 * stored JsonSettingInfo into the controls, and every edit handler writes its value back into that
 * shared static object and calls UpdateConnectionString, which rebuilds the connection string and
 * publishes it through the notifier. SaveZidPage works the other way, building a new settings
 * object from the controls and appending it to the caller's list. LoadZidPage and
 * Refreshbutton_Click both read the history JSON at _ZidHistoryFilePath and compare success and
 * failure times to pick a red, green or blue image. GenerateToken_Click runs an OAuth dialog and
 * stores the returned tokens in the chosen database. The static UserInfoobj and
 * _ZidHistoryFilePath must be set before LoadZidPage runs.
 */
using ClassLibrary;
using CommonDll;
using RentaRa;
using RentaRa.Properties;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.ServiceProcess;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZidInt;
using ZidIntegration;

namespace RentaRa.Resources
{
  public partial class ZidService : UserControl
  {
    #region member variable 
    /// <summary>
    /// Static, so every instance shares it, and each constructor call overwrites it.
    /// </summary>
    public static ILogger _logger;
    /// <summary>
    /// The live settings that the event handlers edit and that UpdateConnectionString and
    /// ConnectButton_Click read. LoadZidPage replaces the whole object.
    /// </summary>
    private static ClassLibrary.JsonSettingInfo JsonSettingInfo = new ClassLibrary.JsonSettingInfo();
    /// <summary>
    /// GetServiceName overwrites this static value with the runtime type name, which changes it for
    /// every instance.
    /// </summary>
    public static string serviceName = "ZidService";
    /// <summary>
    /// Replaced in GenerateToken_Click by the connection opened for saving the token.
    /// </summary>
    private CommonDll.MSQLConnection connection = new MSQLConnection();
    /// <summary>
    /// Holds the last run times parsed from the history file. LoadZidPage and Refreshbutton_Click
    /// reload it each time.
    /// </summary>
    private static ClassLibrary.SynchTimeInfo SynchTimeInfoObj;
    /// <summary>
    /// Path of the JSON history file. It must be set before LoadZidPage or Refreshbutton_Click
    /// runs, because both create and then read the file at this path.
    /// </summary>
    public static string _ZidHistoryFilePath;
    /// <summary>
    /// Read by LoadZidPage. SaveZidPage takes a ref parameter of the same name, which hides this
    /// field inside that method.
    /// </summary>
    public static ClassLibrary.UserInfoDTO UserInfoobj;
    private readonly IConnectionStringNotifier _notifier = ConnectionStringNotifier.Instance;
    #endregion

    #region Connection string
    /// <summary>
    /// Set only by UpdateConnectionString, so it keeps its previous value until both a server and a
    /// database name are present.
    /// </summary>
    public string _connectionString { get; set; }

    /// <summary>
    /// For this class, GetType().Name returns "ZidService", the same as the initial value. A
    /// derived type would store its own name instead.
    /// </summary>
    public string GetServiceName()
    {
      serviceName = GetType().Name;
      return serviceName;
    }

    /// <summary>
    /// Builds the connection string from the shared settings, but takes the password from the plain
    /// text in textPassword rather than from the encrypted value in the settings. For example,
    /// server "srv" and database "db1" with the box checked give "Data Source=srv;Initial
    /// Catalog=db1;Integrated Security=true;…", and the result is then published under serviceName
    /// and DbSql.
    /// </summary>
    public void UpdateConnectionString()
    {
      if (JsonSettingInfo.FormInfo.Servername != "" && JsonSettingInfo.FormInfo.DbSql != "")
      {
        string secure = "false";
        // The checkbox only switches Integrated Security between true and false; the rest of the
        // string is the same in both branches.
        if (JsonSettingInfo.FormInfo.ConnectionType)
        {
          secure = "true";
          _connectionString = "Data Source=" + JsonSettingInfo.FormInfo.Servername + ";Initial Catalog=" + JsonSettingInfo.FormInfo.DbSql + ";Integrated Security=" + secure + ";Persist Security Info=false;User ID=" + JsonSettingInfo.FormInfo.Username + ";Password= '" + textPassword.Text + "' ;Max Pool Size = 80;Packet Size=4096; Connect Timeout=10; MultipleActiveResultSets=True;";
        }
        else
        {
          _connectionString = "Data Source=" + JsonSettingInfo.FormInfo.Servername + ";Initial Catalog=" + JsonSettingInfo.FormInfo.DbSql + ";Integrated Security=" + secure + ";Persist Security Info=false;User ID=" + JsonSettingInfo.FormInfo.Username + ";Password= '" + textPassword.Text + "' ;Max Pool Size = 80;Packet Size=4096; Connect Timeout=10; MultipleActiveResultSets=True;";
        }

        // PUBLISH TO ALL LISTENING SERVICES
        _notifier.NotifyConnectionStringChanged(serviceName, JsonSettingInfo.FormInfo.DbSql, _connectionString);

      }
    }

    #endregion


    #region Initialization

    /// <summary>
    /// Stores the logger in the static field, builds the designer controls, masks the password box
    /// and sets the "hh:mm tt" format on all four time pickers.
    /// </summary>
    public ZidService(ILogger plogger)
    {
      _logger = plogger;

      InitializeComponent();
      textPassword.PasswordChar = '*';
      ExportStartTime.Format = DateTimePickerFormat.Custom;
      ExportStartTime.CustomFormat = "hh:mm tt";
      ExportEndTime.Format = DateTimePickerFormat.Custom;
      ExportEndTime.CustomFormat = "hh:mm tt";
      ImportStartTime.Format = DateTimePickerFormat.Custom;
      ImportStartTime.CustomFormat = "hh:mm tt";
      ImportEndTime.Format = DateTimePickerFormat.Custom;
      ImportEndTime.CustomFormat = "hh:mm tt";
      SuspendLayout();
    }

    /// <summary>
    /// Appends a new settings entry built from the current control values and leaves the shared
    /// JsonSettingInfo unchanged. LoadZidPage reads the entry back at index (int)ServicesEnum.Zid,
    /// so it only lands there if the list holds exactly that many items before this call.
    /// </summary>
    public void SaveZidPage(ref UserInfoDTO UserInfoobj)
    {
      ClassLibrary.JsonSettingInfo tmpJsonSettingInfo = new ClassLibrary.JsonSettingInfo();
      try
      {
        tmpJsonSettingInfo.FormInfo.Servername = ServerComboBox.Text;
        tmpJsonSettingInfo.FormInfo.Username = textUsername.Text;
        // The password is stored encrypted, and LoadZidPage decrypts it with the matching
        // ClassLibrary call.
        tmpJsonSettingInfo.FormInfo.Password = ClassLibrary.Cryptography.EncryptPlainTextToCipherText(textPassword.Text, _logger);
        tmpJsonSettingInfo.FormInfo.DbSql = DatabasecomboBox.Text;
        tmpJsonSettingInfo.FormInfo.ExportTime = ExportTime.SelectedIndex;
        tmpJsonSettingInfo.FormInfo.ImportTime = ImportTime.SelectedIndex;
        // Blank text becomes 0, and " 15 " is trimmed and parsed as 15. Non-numeric text makes
        // int.Parse throw, which the catch below reports, and in that case nothing is added.
        tmpJsonSettingInfo.FormInfo.ExportSyncInterval = int.Parse(textSyncExport.Text.Trim() == string.Empty ? "0" : textSyncExport.Text.Trim());
        tmpJsonSettingInfo.FormInfo.ImportSyncInterval = int.Parse(textSyncImport.Text.Trim() == string.Empty ? "0" : textSyncImport.Text.Trim());

        // TimeSpan.ToString gives a form such as "23:59:00" for 11:59 PM, which SetTime can parse
        // back.
        tmpJsonSettingInfo.FormInfo.ExportStartTime = ExportStartTime.Value.TimeOfDay.ToString();
        tmpJsonSettingInfo.FormInfo.ExportEndTime = ExportEndTime.Value.TimeOfDay.ToString();
        tmpJsonSettingInfo.FormInfo.ImportStartTime = ImportStartTime.Value.TimeOfDay.ToString();
        tmpJsonSettingInfo.FormInfo.ImportEndTime = ImportEndTime.Value.TimeOfDay.ToString();

        tmpJsonSettingInfo.FormInfo.ConnectionType = ConnectionType.Checked;
        UserInfoobj.SettingInfoList.Add(tmpJsonSettingInfo);
      }
      catch (System.Exception ex)
      {
        _logger.LogError("Zid Service : " + ex.Message);
        MessageBox.Show(ex.Message);
      }

    }

    /// <summary>
    /// Fills the controls from the stored Zid settings, refreshes the run status from the history
    /// file and rebuilds the connection string. Any exception is logged and shown in a message box.
    /// </summary>
    public void LoadZidPage()
    {
      try
      {
        // Falls back to default settings when the list is missing, too short to hold the Zid
        // index, or holds null at that index.
        if (UserInfoobj.SettingInfoList != null && UserInfoobj.SettingInfoList.Count > (int)ServicesEnum.Zid && UserInfoobj.SettingInfoList[(int)ServicesEnum.Zid] != null)
        {
          JsonSettingInfo = UserInfoobj.SettingInfoList[(int)ServicesEnum.Zid];
        }
        else
        {
          JsonSettingInfo = new ClassLibrary.JsonSettingInfo();
        }

        // Assigning Text fires the TextChanged handlers when the value changes, and those write
        // the value back into JsonSettingInfo and call UpdateConnectionString.
        textUsername.Text = JsonSettingInfo.FormInfo.Username;
        textPassword.Text = ClassLibrary.Cryptography.DecryptCipherTextToPlainText(JsonSettingInfo.FormInfo.Password, _logger);

        textSyncExport.Text = JsonSettingInfo.FormInfo.ExportSyncInterval.ToString();
        textSyncImport.Text = JsonSettingInfo.FormInfo.ImportSyncInterval.ToString();

        // These items are appended on each call. Their positions 0–3 are the ExportTime and
        // ImportTime integers that SaveZidPage stores.
        string[] timeModes = { "Minutes", "Hours", "days", "Months" };
        ExportTime.Items.AddRange(timeModes);
        ImportTime.Items.AddRange(timeModes);

        // A negative stored index, such as the -1 saved when nothing was selected, falls back to
        // 0, which is "Minutes".
        ExportTime.SelectedIndex = JsonSettingInfo.FormInfo.ExportTime >= 0 ? JsonSettingInfo.FormInfo.ExportTime : 0;
        ImportTime.SelectedIndex = JsonSettingInfo.FormInfo.ImportTime >= 0 ? JsonSettingInfo.FormInfo.ImportTime : 0;

        SetTime(ExportStartTime, JsonSettingInfo.FormInfo.ExportStartTime);
        SetTime(ExportEndTime, JsonSettingInfo.FormInfo.ExportEndTime);
        SetTime(ImportStartTime, JsonSettingInfo.FormInfo.ImportStartTime);
        SetTime(ImportEndTime, JsonSettingInfo.FormInfo.ImportEndTime);

        // Changing Checked fires ConnectionType_CheckedChanged, which shows or hides the login
        // panel to match.
        ConnectionType.Checked = JsonSettingInfo.FormInfo.ConnectionType;

        // Writes an empty SynchTimeInfo as JSON when the file is missing, so the read below always
        // finds a file.
        if (!File.Exists(_ZidHistoryFilePath))
        {
          SynchTimeInfoObj = new ClassLibrary.SynchTimeInfo();
          string output = JsonConvert.SerializeObject(SynchTimeInfoObj);
          File.WriteAllText(_ZidHistoryFilePath, output);
        }
        else
        {
          SynchTimeInfoObj = new ClassLibrary.SynchTimeInfo();
        }
        SynchTimeInfoObj = JsonConvert.DeserializeObject<ClassLibrary.SynchTimeInfo>(ServiceSetting.RegKey.ReadFile(_ZidHistoryFilePath));
        // maxdate is the later of the last successful export and import, with a missing value
        // counted as 1980-01-01. For example, an export that succeeded yesterday and an import
        // that never ran give yesterday's time.
        DateTime maxdate = DateTime.Compare(SynchTimeInfoObj.SuccessExportLastRunTime ?? new DateTime(1980, 1, 1), SynchTimeInfoObj.SuccessImportLastRunTime ?? new DateTime(1980, 1, 1)) > 0
                                ? SynchTimeInfoObj.SuccessExportLastRunTime ?? new DateTime(1980, 1, 1)
                                : SynchTimeInfoObj.SuccessImportLastRunTime ?? new DateTime(1980, 1, 1);
        // The three branches below handle failure after success (red), success after failure
        // (green), and equal times (blue). When all three values are null they are all 1980-01-01,
        // so the result is 0 and the status shows blue with no date.
        int resultdate = DateTime.Compare(maxdate, SynchTimeInfoObj.FailedLastRunTime ?? new DateTime(1980, 1, 1));
        if (resultdate == -1)
        {
          ServiceStatusImage.Image = Properties.Resources.Red;
          // The text shown here is what ErrorMsg_Click parses, and the button is made visible only
          // in this branch.
          ServiceDate.Text = SynchTimeInfoObj.FailedLastRunTime.ToString();
          ErrorMsg.Visible = true;
        }
        else if (resultdate == 1)
        {
          ServiceStatusImage.Image = Properties.Resources.Green;
          ServiceDate.Text = maxdate.ToString();
          ErrorMsg.Visible = false;
        }
        else if (resultdate == 0)
        {
          ServiceStatusImage.Image = Properties.Resources.Blue;
          ServiceDate.Text = "";
          ErrorMsg.Visible = false;
        }

        ServerComboBox.Text = JsonSettingInfo.FormInfo.Servername;
        DatabasecomboBox.Text = JsonSettingInfo.FormInfo.DbSql;

        // Rebuilds the string once the server, database and decrypted password are all in place.
        UpdateConnectionString();


      }
      catch (System.Exception ex)
      {
        _logger.LogError("Zid Service : " + ex.Message);
        MessageBox.Show(ex.Message);
      }

    }

    // the picker's Text takes only its own "hh:mm tt" form under Mono; the file keeps the time of day
    private static void SetTime(DateTimePicker picker, string time)
    {
      // A null or unparseable value leaves the picker at its designer default of 00:01 or 23:59.
      // The date part is set to today because only the time of day matters.
      if (TimeSpan.TryParse(time, out TimeSpan timeOfDay))
      {
        picker.Value = DateTime.Today + timeOfDay;
      }
    }

    #endregion

    #region Event

    /// <summary>
    /// Opens the day's log file in Notepad: the executable folder plus "/Logs/log" plus the date of
    /// ServiceDate in yyyy-MM-dd form plus ".txt". This depends on ServiceDate holding the failure
    /// time, which the red status branch sets at the same time as it shows this button.
    /// </summary>
    private void ErrorMsg_Click(object sender, EventArgs e)
    {
      string debugDirPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "/Logs/";
      DateTime result = DateTime.Parse(ServiceDate.Text);
      string currentDate = result.Date.ToString("yyyy-MM-dd");
      debugDirPath += "log" + currentDate + ".txt";
      System.Diagnostics.Process.Start("notepad.exe", debugDirPath);
    }

    /// <summary>
    /// Reloads the server list from ClassLibrary.Utility.GetDataSources each time the list opens.
    /// It also clears the database list, because those names belong to the previous server.
    /// </summary>
    private void ServerComboBox_DropDown(object sender, EventArgs e)
    {
      try
      {
        ServerComboBox.Items.Clear();
        foreach (var s in ClassLibrary.Utility.GetDataSources())
        {
          ServerComboBox.Items.Add(s);
        }
        DatabasecomboBox.Items.Clear();
      }
      catch (System.Exception ex)
      {
        _logger.LogError("Zid Service : " + ex.Message);
        MessageBox.Show("get servers faild: " + ex.Message);
      }

    }

    /// <summary>
    /// DrawBorder takes left, top, right and bottom in that order, so this draws only a 2-pixel
    /// light gray line along the top and bottom of the login panel.
    /// </summary>
    private void LoginPanel_Paint(object sender, PaintEventArgs e)
    {
      ControlPaint.DrawBorder(e.Graphics, LoginPanel.ClientRectangle,
           Color.LightGray, 2, ButtonBorderStyle.None,
           Color.LightGray, 2, ButtonBorderStyle.Solid,
           Color.LightGray, 2, ButtonBorderStyle.None,
           Color.LightGray, 2, ButtonBorderStyle.Solid);
      SetStyle(ControlStyles.DoubleBuffer, true);
      SuspendLayout();
    }

    /// <summary>
    /// A new server invalidates the listed databases. The server name is stored before the string
    /// is rebuilt.
    /// </summary>
    private void ServerComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      DatabasecomboBox.Items.Clear();
      JsonSettingInfo.FormInfo.Servername = ServerComboBox.Text;
      UpdateConnectionString();
    }

    /// <summary>
    /// Integrated security needs no login, so the login panel is hidden while the box is checked.
    /// The database list is cleared because the available databases may depend on the credentials.
    /// </summary>
    private void ConnectionType_CheckedChanged(object sender, EventArgs e)
    {
      if (ConnectionType.Checked)
      {
        JsonSettingInfo.FormInfo.ConnectionType = true;
        LoginPanel.Visible = false;
      }
      else
      {
        JsonSettingInfo.FormInfo.ConnectionType = false;
        LoginPanel.Visible = true;
      }
      DatabasecomboBox.Items.Clear();

      UpdateConnectionString();
    }

    /// <summary>
    /// Lists the databases reachable with the current shared settings, which the edit handlers keep
    /// up to date. The modeless loading form is shown and refreshed first so that it paints before
    /// the blocking call on the UI thread. A null or empty result is reported as a failure.
    /// </summary>
    private void ConnectButton_Click(object sender, EventArgs e)
    {
      Form loadingForm = new Form();
      try
      {
        loadingForm.Text = "Loading data...";
        loadingForm.Size = new System.Drawing.Size(300, 75);
        loadingForm.FormBorderStyle = FormBorderStyle.FixedDialog;
        loadingForm.StartPosition = FormStartPosition.CenterScreen;
        loadingForm.MinimizeBox = false;
        loadingForm.MaximizeBox = false;

        Label loadingLabel = new Label();
        loadingLabel.Text = "Connecting to server , Please wait...";
        loadingLabel.Dock = DockStyle.Fill;
        loadingLabel.Visible = true;
        loadingLabel.Location = new System.Drawing.Point(10, 10);
        loadingForm.Controls.Add(loadingLabel);

        loadingForm.Show();
        loadingForm.Refresh();

        DatabasecomboBox.Items.Clear();
        DatabasecomboBox.Text = "";

        List<string> lstsqldatabasename = ClassLibrary.Utility.AllsqlDatabaseNameMSQL(_logger, 4, JsonSettingInfo);

        if (lstsqldatabasename != null)
        {
          foreach (string item in lstsqldatabasename)
          {
            DatabasecomboBox.Items.Add(item);
          }
        }
        loadingForm.Hide();

        if (lstsqldatabasename != null && lstsqldatabasename.Count > 0)
          MessageBox.Show("Connection and get data Successed");
        else
          MessageBox.Show("Connection and get data Falid : ");

      }
      catch (System.Exception ex)
      {
        loadingForm.Hide();
        _logger.LogError("Zid Service : " + ex.Message);
        MessageBox.Show("Connection and get data Falid : " + ex.Message);
      }
    }

    /// <summary>
    /// Stores the chosen database and republishes the connection string.
    /// </summary>
    private void DatabasecomboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      JsonSettingInfo.FormInfo.DbSql = DatabasecomboBox.Text;
      UpdateConnectionString();
    }

    private void textUsername_TextChanged(object sender, EventArgs e)
    {
      JsonSettingInfo.FormInfo.Username = textUsername.Text;
      UpdateConnectionString();
    }

    /// <summary>
    /// The settings keep the encrypted password, while UpdateConnectionString reads the plain text
    /// from the box.
    /// </summary>
    private void textPassword_TextChanged(object sender, EventArgs e)
    {
      JsonSettingInfo.FormInfo.Password = ClassLibrary.Cryptography.EncryptPlainTextToCipherText(textPassword.Text, _logger);
      UpdateConnectionString();
    }

    /// <summary>
    /// Repeats the status check from LoadZidPage, and also tells the user when the history file had
    /// to be created.
    /// </summary>
    private void Refreshbutton_Click(object sender, EventArgs e)
    {
      if (!File.Exists(_ZidHistoryFilePath))
      {
        MessageBox.Show("create file Zid history", "Elbevia Synch", MessageBoxButtons.OK, MessageBoxIcon.Information);
        SynchTimeInfoObj = new ClassLibrary.SynchTimeInfo();
        string output = JsonConvert.SerializeObject(SynchTimeInfoObj);
        File.WriteAllText(_ZidHistoryFilePath, output);
      }

      SynchTimeInfoObj = JsonConvert.DeserializeObject<ClassLibrary.SynchTimeInfo>(ServiceSetting.RegKey.ReadFile(_ZidHistoryFilePath));

      DateTime maxdate = DateTime.Compare(SynchTimeInfoObj.SuccessExportLastRunTime ?? new DateTime(1980, 1, 1), SynchTimeInfoObj.SuccessImportLastRunTime ?? new DateTime(1980, 1, 1)) > 0
                              ? SynchTimeInfoObj.SuccessExportLastRunTime ?? new DateTime(1980, 1, 1)
                              : SynchTimeInfoObj.SuccessImportLastRunTime ?? new DateTime(1980, 1, 1);
      int resultdate = DateTime.Compare(maxdate, SynchTimeInfoObj.FailedLastRunTime ?? new DateTime(1980, 1, 1));

      if (resultdate == -1)
      {
        ServiceStatusImage.Image = Properties.Resources.Red;
        ServiceDate.Text = SynchTimeInfoObj.FailedLastRunTime.ToString();
        ErrorMsg.Visible = true;
      }
      else if (resultdate == 1)
      {
        ServiceStatusImage.Image = Properties.Resources.Green;
        ServiceDate.Text = maxdate.ToString();
        ErrorMsg.Visible = false;
      }
      else if (resultdate == 0)
      {
        ServiceStatusImage.Image = Properties.Resources.Blue;
        ServiceDate.Text = "";
        ErrorMsg.Visible = false;
      }
    }

    /// <summary>
    /// Sends a GET with the bearer token and shows the raw response body without checking the
    /// status code. Errors appear only in a message box and are not logged.
    /// </summary>
    private async Task FetchZidData(string accessToken)
    {
      try
      {
        var client = new HttpClient();
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

        var response = await client.GetAsync("https://api.zid.sa/v1/merchant");
        var content = await response.Content.ReadAsStringAsync();

        MessageBox.Show("📦 بيانات التاجر:\n\n" + content);
      }
      catch (System.Exception ex)
      {
        MessageBox.Show("❌ خطأ: " + ex.Message);
      }
    }

    /// <summary>
    /// Requires a database name. It then disables the control while the OAuth dialog runs, and on
    /// success saves the access token, refresh token and authorization value to that database
    /// through ZidIntSqlQuery.
    /// </summary>
    private void GenerateToken_Click(object sender, EventArgs e)
    {
      try
      {
        if (!string.IsNullOrEmpty(DatabasecomboBox.Text))
        {
          this.Enabled = false;
          try
          {
            // Called before each dialog so that it does not start from a saved session.
            ZidOAuthForm.ClearSavedSession();
            var auth = new ZidOAuthForm(
                      "YOUR_CLIENT_ID",
                      "YOUR_CLIENT_SECRET",
                      "https://oauth.zid.sa/oauth/authorize",
                      "https://oauth.zid.sa/oauth/token", true);

            var result = auth.ShowDialog(this);


            if (result == DialogResult.OK)
            {
              var token = new ZidIntegration.ViewDataModel.OAuth2Response();
              token.access_token = auth.AccessToken;
              token.refresh_token = auth.RefreshToken;
              token.authorization = auth.Authorization;


              if (!string.IsNullOrWhiteSpace(token.access_token))
              {
                // Uses the combo box text, so a database name typed rather than picked, which does
                // not fire SelectedIndexChanged, is still the one used for the connection.
                JsonSettingInfo.FormInfo.DbSql = DatabasecomboBox.Text;

                connection = DBConnection.SqlConnectionMSQL(_logger, JsonSettingInfo);
                // The static query class logs through this logger, so it is assigned before
                // UpdateOAuth2Response runs.
                ZidInt.ZidIntSqlQuery._logger = _logger;
                if (!ZidInt.ZidIntSqlQuery.UpdateOAuth2Response(token, connection))
                {
                  MessageBox.Show("save update to db  Token Faild", "Elbevia Synch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                MessageBox.Show("Generate Token Successfully", "Elbevia Synch", MessageBoxButtons.OK, MessageBoxIcon.Information);

              }
              else
              {
                MessageBox.Show("Generate Token Faild", "Elbevia Synch", MessageBoxButtons.OK, MessageBoxIcon.Information);
              }

            }
            else
            {
              MessageBox.Show("لم يتم تسجيل الدخول.");
            }
          }
          catch (System.Exception ex)
          {
            _logger.LogError("Zid Service : " + ex.Message);
            MessageBox.Show("Connection and get data Falid : " + ex.Message);
          }
          // Placed after the inner catch, so the control is re-enabled even when the token step
          // throws.
          this.Enabled = true;
        }
        else
        {
          MessageBox.Show("يرجى اختيار قاعدة البيانات", "Elbevia Synch", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

      }
      catch (System.Exception ex)
      {
        _logger.LogError("Zid Service : " + ex.Message);
        MessageBox.Show(" GenerateToken  Falid : " + ex.Message);
      }
    }

    #endregion Event
  }
}
