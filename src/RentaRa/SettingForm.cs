/*
 * Shows the settings window with a single Zid page beside a navigation strip, and writes the
 * page's values back into Setting.json. The constructor makes sure the file exists and loads it
 * into ZidService's static UserInfoobj. Load shows the page and fills it. Save merges the page's
 * entry into the file at the Zid index and then reloads the static copy.
 */
using ClassLibrary;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using RentaRa.Resources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RentaRa
{
  public class SettingForm : Form
  {
    private readonly ILogger _logger;
    private readonly ServiceSetting.RegKey _regKey = new ServiceSetting.RegKey();
    private readonly string _settingFilePath;
    private readonly ZidService _zidPage;
    private readonly Button _zidButton = new Button();
    private readonly Button _saveButton = new Button();
    private readonly Panel _contentPanel = new Panel();
    private readonly NavigationView.NavigationButtons _navigationButtons;
    private readonly NavigationView.NavigationControl _navigationControl;

    public SettingForm(ILogger<SettingForm> logger)
    {
      _logger = logger;
      string programPath = AppDomain.CurrentDomain.BaseDirectory;
      _settingFilePath = Path.Combine(programPath, "Setting.json");
      if (!File.Exists(_settingFilePath))
      {
        _regKey.CreateFile(_settingFilePath, _logger);
      }
      ZidService.UserInfoobj = _regKey.ReadJsonInfo(_settingFilePath, _logger);
      ZidService._ZidHistoryFilePath = Path.Combine(programPath, "ZidHistory.json");

      Text = "Almanara Integration Settings";
      Size = new Size(1000, 620);
      _zidButton.Text = "Zid";
      _zidButton.Dock = DockStyle.Top;
      _zidButton.Height = 40;
      _zidButton.Click += ZidButton_Click;
      _saveButton.Text = "Save";
      _saveButton.Dock = DockStyle.Bottom;
      _saveButton.Height = 40;
      _saveButton.Click += SaveButton_Click;
      Panel navigationPanel = new Panel { Dock = DockStyle.Left, Width = 140 };
      navigationPanel.Controls.Add(_zidButton);
      navigationPanel.Controls.Add(_saveButton);
      _contentPanel.Dock = DockStyle.Fill;
      // The Fill panel is added before the left-docked panel because WinForms docks the last-added
      // control first; the navigation strip takes its 140 pixels and the content fills the rest.
      Controls.Add(_contentPanel);
      Controls.Add(navigationPanel);

      _zidPage = new ZidService(_logger);
      _navigationButtons = new NavigationView.NavigationButtons(new List<Button> { _zidButton }, Color.WhiteSmoke, Color.LightSteelBlue);
      _navigationControl = new NavigationView.NavigationControl(new List<UserControl> { _zidPage }, _contentPanel);
      Load += SettingForm_Load;
    }

    private void SettingForm_Load(object sender, EventArgs e)
    {
      ZidButton_Click(_zidButton, e);
      _zidPage.LoadZidPage();
    }

    private void ZidButton_Click(object sender, EventArgs e)
    {
      _navigationControl.Display(0);
      _navigationButtons.Highlight(_zidButton);
    }

    private void SaveButton_Click(object sender, EventArgs e)
    {
      try
      {
        // the file as written, its secrets still encrypted; the Zid page appends its entry
        UserInfoDTO userInfo = JsonConvert.DeserializeObject<UserInfoDTO>(ServiceSetting.RegKey.ReadFile(_settingFilePath));
        int count = userInfo.SettingInfoList.Count;
        _zidPage.SaveZidPage(ref userInfo);
        // No appended entry means the page saved nothing, so the method returns without writing or
        // showing a message.
        if (userInfo.SettingInfoList.Count == count)
        {
          return;
        }
        // Moves the appended entry to the index ServicesEnum.Zid, padding with blank entries. For
        // example, with 3 entries and an index of 5, the entry at 3 is removed, blanks fill 3 to
        // 5, and 5 is replaced. Entries already at other indices are kept.
        JsonSettingInfo zidInfo = userInfo.SettingInfoList[count];
        userInfo.SettingInfoList.RemoveAt(count);
        while (userInfo.SettingInfoList.Count <= (int)ServicesEnum.Zid)
        {
          userInfo.SettingInfoList.Add(new JsonSettingInfo());
        }
        userInfo.SettingInfoList[(int)ServicesEnum.Zid] = zidInfo;
        _regKey.SaveUserInfo(userInfo, _settingFilePath);
        // Rereads the file so the static copy matches what was just written.
        ZidService.UserInfoobj = _regKey.ReadJsonInfo(_settingFilePath, _logger);
        MessageBox.Show("Save Successfully", "Elbevia Synch", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      catch (Exception ex)
      {
        _logger.LogError("Setting Form : " + ex.Message);
        MessageBox.Show("Save Faild : " + ex.Message);
      }
    }
  }
}
