/*
 * Defines the settings file's shape. This covers sign-in data, Salla and Zid OAuth2 credentials,
 * and a list of per-service entries, each holding one form's database connection, schedule and
 * time window. It also covers the last success and failure times of a sync. SettingForm places the
 * Zid entry at the index ServicesEnum.Zid, so position in the list, not a field, names the
 * service.
 */
using System;
using System.Collections.Generic;
using SallaIntegration.Models;

namespace ClassLibrary
{
    public class UserInfoDTO
    {
        public Authentication Authentication { get; set; } = new Authentication();
        public SallaOAuth2 SallaOAuth2 { get; set; } = new SallaOAuth2();
        public ZidOAuth2 ZidOAuth2 { get; set; } = new ZidOAuth2();
        /// <summary>
        /// Starts empty; entries are positional, so padding with blank entries is how a later index
        /// is reached.
        /// </summary>
        public List<JsonSettingInfo> SettingInfoList { get; set; } = new List<JsonSettingInfo>();
    }

    public class Authentication
    {
        public string userName { get; set; } = "";
        public string password { get; set; } = "";
        public int periodType { get; set; }
        public int period { get; set; }
    }

    public class ZidOAuth2
    {
        public string client_id { get; set; } = "";
        public string client_secret { get; set; } = "";
    }

    public class JsonSettingInfo
    {
        public FormInfo FormInfo { get; set; } = new FormInfo();
    }

    public class FormInfo
    {
        public string Servername { get; set; } = "";
        public string Username { get; set; } = "";
        public string Password { get; set; } = "";
        public string DbSql { get; set; } = "";
        public string BaseUrl { get; set; } = "";
        public int ExportTime { get; set; }
        public int ImportTime { get; set; }
        public int ExportSyncInterval { get; set; }
        public int ImportSyncInterval { get; set; }
        public string ExportStartTime { get; set; } = "";
        public string ExportEndTime { get; set; } = "";
        public string ImportStartTime { get; set; } = "";
        public string ImportEndTime { get; set; } = "";
        public bool ConnectionType { get; set; }
        public string CompanyName { get; set; } = "";
    }

    /// <summary>
    /// Each time is nullable; null means no such run has been recorded.
    /// </summary>
    public class SynchTimeInfo
    {
        public DateTime? SuccessExportLastRunTime { get; set; }
        public DateTime? SuccessImportLastRunTime { get; set; }
        public DateTime? FailedLastRunTime { get; set; }
    }
}
