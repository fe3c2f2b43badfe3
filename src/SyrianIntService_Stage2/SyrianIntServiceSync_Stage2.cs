/*
 * Decides whether an export run is due and, if so, runs one pass that logs in and sends every
 * unsynced bill. The semaphore lets only one run proceed at a time. The history file supplies the
 * last successful export time, which together with the configured interval and time window decides
 * whether `CallPack` runs. `CallPack` opens the connection and wires it, along with the logger and
 * company information, into the static fields of the query and API classes. It then sends the
 * bills one at a time and records each accepted response.
 */
using ClassLibrary;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using ServiceSetting;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace SyrianIntService_Stage2
{
    public static class SyrianIntServiceSync_Stage2
    {
        /// <summary>
        /// Stays 0 in this class and is passed to `CallPack` and to the history write on success.
        /// </summary>
        static int ExportFlag = 0;
        static RegKey regKeyobj = new RegKey();
        static SynchTimeInfo SynchTimeInfoObj = new SynchTimeInfo();
        static string JsonData = "";
        /// <summary>
        /// A count of 1 allows only one `SyrianServiceIntSync` at a time; every exit path releases
        /// it.
        /// </summary>
        public static SemaphoreSlim _lock = new SemaphoreSlim(1);
        public static SqlConnection Syrianinstance_Connection = null;
        static readonly object Syrianpadlock = new object();
        public static string connectionString = "";
        /// <summary>
        /// Returns true both when no run is due and when a run succeeds, and false when `CallPack`
        /// fails or an exception occurs.
        /// </summary>
        public static async Task<bool> SyrianServiceIntSync(string SyrianHistoryFilePath, ILogger _logger, JsonSettingInfo JsonSettingInfo)
        {
            try
            {
                await _lock.WaitAsync();
                if (File.Exists(SyrianHistoryFilePath))
                {
                    JsonData = RegKey.ReadFile(_logger, SyrianHistoryFilePath);
                    // Dates in the history file are read in "yyyy-MM-dd HH:mm" form.
                    if (!string.IsNullOrEmpty(JsonData))
                        SynchTimeInfoObj = JsonConvert.DeserializeObject<SynchTimeInfo>(JsonData, new JsonSerializerSettings
                        {
                            Converters = new List<JsonConverter> { new Newtonsoft.Json.Converters.IsoDateTimeConverter { DateTimeFormat = "yyyy-MM-dd HH:mm" } }
                    });
                    else
                        SynchTimeInfoObj = new SynchTimeInfo();
                }
                else
                {
                    SynchTimeInfoObj = new SynchTimeInfo();
                }
                // With no recorded success, 1980-01-01 is used, so the first run is due at once.
                System.DateTime ExportLastRunTime = SynchTimeInfoObj.SuccessExportLastRunTime ?? new System.DateTime(1980, 1, 1); //Export

                // `ExportTime` picks the unit: 0 minutes, 1 hours, 2 days, 3 months; any other
                // value adds nothing. For example, a last success at 10:00 with an interval of 15
                // minutes makes the next run due after 10:15.
                switch (JsonSettingInfo.FormInfo.ExportTime)
                {
                    case 0:
                        ExportLastRunTime = ExportLastRunTime.AddMinutes(JsonSettingInfo.FormInfo.ExportSyncInterval);
                        break;
                    case 1:
                        ExportLastRunTime = ExportLastRunTime.AddHours(JsonSettingInfo.FormInfo.ExportSyncInterval);
                        break;
                    case 2:
                        ExportLastRunTime = ExportLastRunTime.AddDays(JsonSettingInfo.FormInfo.ExportSyncInterval);
                        break;
                    case 3:
                        ExportLastRunTime = ExportLastRunTime.AddMonths(JsonSettingInfo.FormInfo.ExportSyncInterval);
                        break;
                }

                // `Utility.CompareDateTime` decides whether the current time lies within the
                // configured start and end times.
                bool IsWithinRange = Utility.CompareDateTime(System.DateTime.Now, JsonSettingInfo.FormInfo.ExportStartTime, JsonSettingInfo.FormInfo.ExportEndTime);
                // A run that is not yet due, or that falls outside the window, is treated as
                // success.
                if (System.DateTime.Now <= ExportLastRunTime || !IsWithinRange)
                {
                    _lock.Release();
                    return true;
                }

                bool SyrianResult = await CallPack(_logger, SyrianIntServiceSync_Stage2.ExportFlag, JsonSettingInfo);

                // Records the outcome: `ExportFlag` when `CallPack` succeeds, the failed value
                // otherwise.
                regKeyobj.Write(_logger, SyrianResult ? SyrianIntServiceSync_Stage2.ExportFlag : (int)SynchTypeEnum.Faild, SyrianHistoryFilePath, SynchTimeInfoObj);
                _lock.Release();
                return SyrianResult;
            }
            catch (Exception ex)
            {
                // Exceptions are also recorded as failures before the lock is released.
                regKeyobj.Write(_logger, (int)SynchTypeEnum.Faild, SyrianHistoryFilePath, SynchTimeInfoObj);
                _logger.LogError($"SyrianIntService_Stage2 : {ex.Message}");
                _lock.Release();
                return false;
            }
        }

        /// <summary>
        /// Returns false only when an exception escapes. Individual bills that fail to send or
        /// record still leave the result true.
        /// </summary>
        public static async Task<bool> CallPack(ILogger _logger, int SyncFlag, JsonSettingInfo JsonSettingInfo)
        {
            try
            {
                // The connection string is built once and cached in a static for later runs; the
                // stored password is decrypted first.
                if (string.IsNullOrEmpty(connectionString))
                {

                    var password = Cryptography.DecryptCipherTextToPlainText(JsonSettingInfo.FormInfo.Password, _logger);

                    var integratedSecurity = "false";

                    if (JsonSettingInfo.FormInfo.ConnectionType)
                    {
                        integratedSecurity = "true";

                        connectionString = "Data Source=" + JsonSettingInfo.FormInfo.Servername + ";Initial Catalog=" + JsonSettingInfo.FormInfo.DbSql + ";Integrated Security=" + integratedSecurity + ";Persist Security Info=false;User ID=" + JsonSettingInfo.FormInfo.Username + ";Password= '" + password + "' ;Max Pool Size = 80;Packet Size=4096; Connect Timeout=10;  MultipleActiveResultSets=True;";
                    }
                    else
                    {
                        connectionString = "Data Source=" + JsonSettingInfo.FormInfo.Servername + ";Initial Catalog=" + JsonSettingInfo.FormInfo.DbSql + ";Integrated Security=" + integratedSecurity + ";Persist Security Info=false;User ID=" + JsonSettingInfo.FormInfo.Username + ";Password= '" + password + "' ;Max Pool Size = 80;Packet Size=4096; Connect Timeout=10;  MultipleActiveResultSets=True;";
                    }
                }

                Syrianinstance_Connection = new SqlConnection(connectionString);
                Syrianinstance_Connection.Open();
                // These statics must be set before `GetCompanyInfo` runs, because it reads the
                // connection and logger, and before any request is sent.
                SyrianIntServiceQuery.connection = Syrianinstance_Connection;
                SyrianIntServiceQuery._logger = _logger;
                SyrianIntServiceApi_Stage2._logger = _logger;
                SyrianIntServiceQuery syrianIntServiceQuery = new SyrianIntServiceQuery();
                // The same settings object goes to both classes; `GetCompanyInfo` also updates
                // `DateStartSync` for the bill query.
                SyrianIntServiceQuery.companyInformation = SyrianIntServiceApi_Stage2.companyInformation = syrianIntServiceQuery.GetCompanyInfo();
                var loginInfo = new SyrianIntClassLibrary_Stage2.LoginInfo()
                {
                    userName = SyrianIntServiceApi_Stage2.companyInformation.Account,
                    passWord = SyrianIntServiceApi_Stage2.companyInformation.Password,
                    taxNumber = SyrianIntServiceApi_Stage2.companyInformation.TaxNum
                };
                // A token from an earlier run is reused, and login happens only while the static
                // token is empty.
                if (string.IsNullOrEmpty(SyrianIntServiceApi_Stage2.token))
                {
                    SyrianIntServiceApi_Stage2.token = await SyrianIntServiceApi_Stage2.LoginOnSyrianTaxSys(loginInfo);
                }
                if (SyrianIntServiceApi_Stage2.token != "")
                {
                    List<SyrianIntClassLibrary_Stage2.BillRequest> Bills = await syrianIntServiceQuery.GetAllmnrBillNotSync();

                    // Bills are sent one after another, each awaiting its response.
                    for (int i = 0; i < Bills.Count; i++)
                    {
                        SyrianIntClassLibrary_Stage2.BillResponse billResponse = await SyrianIntServiceApi_Stage2.SendBillApi(Bills[i]);
                        // Only responses marked `IsOK`, meaning a success status, are recorded,
                        // whether or not the service accepted the bill; null responses leave no
                        // integration row.
                        if (billResponse != null && billResponse.IsOK)
                        {
                            syrianIntServiceQuery.AddBillIntegration(Bills[i], billResponse);
                        }
                    }
                }
                else
                {
                    _logger.LogError($"SyrianIntService_Stage2 : token is empty {loginInfo.userName} {loginInfo.taxNumber}");
                }
                // The connection is opened and closed on every pass.
                Syrianinstance_Connection.Close();
            }
            catch (Exception ex)
            {
               _logger.LogError($"SyrianIntService_Stage2 : error syrian CallPack{ex.Message}");
                Syrianinstance_Connection.Close();
                // Failures in connection setup, login or the bill loop all return false here.
                return false;
            }
            return true;
        }

    }
}
