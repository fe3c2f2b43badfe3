/*
 * Runs a timed import and export against a SQL database and an API. It loads the last successful
 * run times from a JSON history file and adds the configured interval to each one. It runs Import
 * or Export only when the current time is past that due time and the start/end window check
 * passes. It writes the outcome of each phase back to the history file through RegKey.Write. A
 * static SemaphoreSlim with a count of one lets only one call at a time use the shared static
 * history, times and connection. Import and Export each open their own SQL connection, give it to
 * the static query, SQL and API helpers, and then fetch languages before doing their own work.
 */
using ClassLibrary;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using VertexIntClassLibrary;

namespace VertexIntService
{
    public class VertexIntServiceSync
    {
        /// <summary>
        /// The logger must be assigned before the sync is called, because Import, Export and the
        /// helper classes all receive it from here.
        /// </summary>
        public static ILogger _logger;
        /// <summary>
        /// Although named as last run times, after the switch blocks these fields hold the next due
        /// time (last success plus interval). Export passes the export value on to
        /// VertexIntServiceApi.
        /// </summary>
        public static DateTime SuccessImportLastRunTime;
        public static DateTime SuccessExportLastRunTime;
        public static async Task VertexServiceIntSync(string VertexHistoryFilePath, JsonSettingInfo JsonSettingInfo)
        {
            try
            {
                // The lock is taken before any shared static state is read. It is released at the
                // end of the try block or in the catch block.
                await _lock.WaitAsync();
                if (File.Exists(VertexHistoryFilePath))
                {
                    JsonData = ServiceSetting.RegKey.ReadFile(_logger, VertexHistoryFilePath);
                    if (!string.IsNullOrEmpty(JsonData))
                    {
                        // The history is deserialized only when the text contains the export key.
                        // In every other case (missing file, empty text, or no key) a new
                        // SynchTimeInfo with no stored times is used.
                        if (JsonData.Contains("SuccessExportLastRunTime"))
                            SynchTimeInfoObj = JsonConvert.DeserializeObject<SynchTimeInfo>(JsonData);
                        else
                            SynchTimeInfoObj = new SynchTimeInfo();
                    }
                    else
                        SynchTimeInfoObj = new SynchTimeInfo();
                }
                else
                    SynchTimeInfoObj = new SynchTimeInfo();
                bool importValidTime, exportValidTime;
                // When no import time is stored, a fixed early date is used, so the first import
                // is due as soon as the window check allows it.
                SuccessImportLastRunTime = SynchTimeInfoObj.SuccessImportLastRunTime != null
                            && SynchTimeInfoObj.SuccessImportLastRunTime.HasValue
                            ? SynchTimeInfoObj.SuccessImportLastRunTime.GetValueOrDefault() : new DateTime(1980, 1, 1);
                // For example, with ImportTime set to Hour, an interval of 2 and a last success at
                // 08:00, the import becomes due after 10:00. A value that matches no case leaves
                // the last success time as it is.
                switch (JsonSettingInfo.FormInfo.ImportTime)
                {
                    case (int)SynchWay.Minut:
                        SuccessImportLastRunTime = SuccessImportLastRunTime.AddMinutes(JsonSettingInfo.FormInfo.ImportSyncInterval);
                        break;
                    case (int)SynchWay.Hour:
                        SuccessImportLastRunTime = SuccessImportLastRunTime.AddHours(JsonSettingInfo.FormInfo.ImportSyncInterval);
                        break;
                    case (int)SynchWay.Day:
                        SuccessImportLastRunTime = SuccessImportLastRunTime.AddDays(JsonSettingInfo.FormInfo.ImportSyncInterval);
                        break;
                    case (int)SynchWay.Month:
                        SuccessImportLastRunTime = SuccessImportLastRunTime.AddMonths(JsonSettingInfo.FormInfo.ImportSyncInterval);

                        break;
                }

                DateTime importNow = DateTime.Now;
                // The import runs only when both the due time has passed and this window check
                // from Utility.CompareDateTime is true. The single & evaluates both sides, but the
                // outcome is the same as with &&.
                importValidTime = Utility.CompareDateTime(DateTime.Now, JsonSettingInfo.FormInfo.ImportStartTime.ToString(), JsonSettingInfo.FormInfo.ImportEndTime);
                if (importNow > SuccessImportLastRunTime & importValidTime)
                {
                    // A successful import writes ImportFlag together with the loaded history
                    // object. A false result writes the Faild value instead.
                    if (await Import(JsonSettingInfo))
                        regKeyobj.Write(_logger, ImportFlag, VertexHistoryFilePath, SynchTimeInfoObj);
                    else
                        regKeyobj.Write(_logger, (int)SynchTypeEnum.Faild, VertexHistoryFilePath, SynchTimeInfoObj);
                }


                // The export schedule is computed on its own, so both phases can run in one call,
                // with import always first.
                SuccessExportLastRunTime = SynchTimeInfoObj.SuccessExportLastRunTime != null
                            && SynchTimeInfoObj.SuccessExportLastRunTime.HasValue
                            ? SynchTimeInfoObj.SuccessExportLastRunTime.GetValueOrDefault() : new DateTime(1980, 1, 1);
                switch (JsonSettingInfo.FormInfo.ExportTime)
                {
                    //Minut
                    case (int)SynchWay.Minut:
                        SuccessExportLastRunTime = SuccessExportLastRunTime.AddMinutes(JsonSettingInfo.FormInfo.ExportSyncInterval);
                        break;
                    //Hour
                    case (int)SynchWay.Hour:
                        SuccessExportLastRunTime = SuccessExportLastRunTime.AddHours(JsonSettingInfo.FormInfo.ExportSyncInterval);
                        break;
                    //Day
                    case (int)SynchWay.Day:
                        SuccessExportLastRunTime = SuccessExportLastRunTime.AddDays(JsonSettingInfo.FormInfo.ExportSyncInterval);
                        break;
                    case (int)SynchWay.Month:
                        SuccessExportLastRunTime = SuccessExportLastRunTime.AddMonths(JsonSettingInfo.FormInfo.ExportSyncInterval);
                        break;
                }



                DateTime exportNow = DateTime.Now;
                exportValidTime = Utility.CompareDateTime(exportNow, JsonSettingInfo.FormInfo.ExportStartTime, JsonSettingInfo.FormInfo.ExportEndTime);
                // This uses the same rule as the import: the due time must have passed and the
                // export window check must be true.
                if (exportNow > SuccessExportLastRunTime & exportValidTime)
                {
                    if (await Export(JsonSettingInfo))
                        regKeyobj.Write(_logger, ExportFlag, VertexHistoryFilePath, SynchTimeInfoObj);
                    else
                        regKeyobj.Write(_logger, (int)SynchTypeEnum.Faild, VertexHistoryFilePath, SynchTimeInfoObj);
                }

                _lock.Release();

            }
            catch (Exception ex)
            {
                // Any exception from either phase, including one rethrown by Export, records
                // Faild, logs only the message and releases the lock, so later calls are not
                // blocked.
                regKeyobj.Write(_logger, (int)SynchTypeEnum.Faild, VertexHistoryFilePath, SynchTimeInfoObj);
                _logger.LogError("VertexIntService : " + ex.Message);
                _lock.Release();
            }
        }
        private static ServiceSetting.RegKey regKeyobj = new ServiceSetting.RegKey();
        //1=>Import
        //0=>Export
        //2=>Exception Cerach      
        private static int ImportFlag = 1, ExportFlag = 0;
        private static string JsonData = "";
        static SynchTimeInfo SynchTimeInfoObj = new SynchTimeInfo();
        /// <summary>
        /// With an initial count of one, a second concurrent call waits in WaitAsync until the
        /// first call releases the lock.
        /// </summary>
        public static SemaphoreSlim _lock = new SemaphoreSlim(1);
        /// <summary>
        /// This static field holds Import's connection and is replaced on every Import call. Export
        /// uses a local connection instead.
        /// </summary>
        public static SqlConnection Vertexinstance_Connection = null;
        private static readonly object Vertexpadlock = new object();
        /// <summary>
        /// Returns false if any API call returns null or if an exception is caught, and true after
        /// the connection has been closed normally. Customers and sales orders are fetched only
        /// when their flags in the import settings are set.
        /// </summary>
        public static async Task<bool> Import(JsonSettingInfo JsonSettingInfo)
        {
            string connectionString = "";
            try
            {
                // The stored password is cipher text and is decrypted before it goes into the
                // connection string.
                string PassDecrypt = Cryptography.DecryptCipherTextToPlainText(JsonSettingInfo.FormInfo.Password, _logger);
                String integratedSecurity = "false";
                // Both branches build the same string except for the Integrated Security value.
                // The user ID and password are added either way.
                if (JsonSettingInfo.FormInfo.ConnectionType == true)
                {
                    integratedSecurity = "true";
                    
                    connectionString = "Data Source=" + JsonSettingInfo.FormInfo.Servername + ";Initial Catalog=" + JsonSettingInfo.FormInfo.DbSql + ";Integrated Security=" + integratedSecurity + ";Persist Security Info=false;User ID=" + JsonSettingInfo.FormInfo.Username + ";Password= '" + PassDecrypt + "' ;Max Pool Size = 80;Packet Size=4096; Connect Timeout=10;  MultipleActiveResultSets=True;";

                }
                else
                {
                    connectionString = "Data Source=" + JsonSettingInfo.FormInfo.Servername + ";Initial Catalog=" + JsonSettingInfo.FormInfo.DbSql + ";Integrated Security=" + integratedSecurity + ";Persist Security Info=false;User ID=" + JsonSettingInfo.FormInfo.Username + ";Password= '" + PassDecrypt + "' ;Max Pool Size = 80;Packet Size=4096; Connect Timeout=10;  MultipleActiveResultSets=True;";
                }


                Vertexinstance_Connection = new SqlConnection(connectionString);
                Vertexinstance_Connection.Open();
                // Every static helper must receive the open connection and the logger before
                // GetVrtxSetting or any API call uses them.
                VertexIntServiceQuery.connection = Vertexinstance_Connection;
                VertexIntServiceSql.connection = Vertexinstance_Connection;
                VertexIntServiceSql._logger = _logger;
                VertexIntServiceApi.connection = Vertexinstance_Connection;
                VertexIntServiceApi._logger = _logger;
                // The setting data is loaded from SQL before the first API call.
                VertexIntServiceApi.SettingData = VertexIntServiceSql.GetVrtxSetting();


                List<Lang> LangList = await VertexIntServiceApi.GetAllLanguages();
                // Each null API result closes the connection, logs which call failed and returns
                // false, so the later steps are skipped.
                if (LangList == null)
                {
                    Vertexinstance_Connection.Close();
                    _logger.LogError("VertexIntService : LangList  is null GetAllLanguages()");
                    return false;
                }
                // GetBasicLang picks the language ID that is then passed to both the customer
                // fetch and the order fetch.
                string LangID = VertexIntServiceQuery.GetBasicLang(LangList);
                ImportData ImportData = VertexIntServiceSql.GetVrtxImport();
                Utility.Extended_Option(_logger, ImportData.UserID, Vertexinstance_Connection);

                if (ImportData.bCustomers == true)
                {

                    List<Customer> CustList = await VertexIntServiceApi.GetCustomers(LangID);
                    if (CustList == null)
                    {
                        Vertexinstance_Connection.Close();
                        _logger.LogError("VertexIntService : CustList  is null GetCustomers()");
                        return false;
                    }
                    // GetCustAccInfo runs on ImportData before CompareCust receives it together
                    // with the fetched customers.
                    VertexIntServiceSql.GetCustAccInfo(ImportData);
                    VertexIntServiceQuery.CompareCust(ImportData, CustList, JsonSettingInfo);
                }
                // The start date is formatted as a four-digit year, two-digit month and two-digit
                // day. It is set before GetOrders is called.
                VertexIntServiceApi.ImportDateStartSync = ImportData.DateStartSync.ToString("yyyy-MM-dd");

                if (ImportData.bSellBill == true)

                {
                    List<VertexBill> OrderList = await VertexIntServiceApi.GetOrders(LangID);
                    if (OrderList == null)
                    {
                        Vertexinstance_Connection.Close();
                        _logger.LogError("VertexIntService : OrderList  is null GetOrders()");
                        return false;
                    }
                    // Bills are generated only when at least one order came back, and always as
                    // sales bills.
                    if (OrderList.Count > 0)
                        VertexIntServiceQuery.GenmnrBills(OrderList, ImportData, VertexIntServiceApi.SettingData, Types.BillType.SalesBill, JsonSettingInfo);

                }

                Vertexinstance_Connection.Close();

            }
            catch (Exception ex)
            {

                _logger.LogError("VertexIntService : error in vertex import" + ex.Message);
                // The ?. operator avoids a null reference if the failure happened before any
                // connection was assigned.
                Vertexinstance_Connection?.Close();
                return false;

            }


            return true;

        }
        /// <summary>
        /// Unlike Import, exceptions here are logged and then rethrown instead of returning false.
        /// The caller's catch block then records the failure.
        /// </summary>
        public static async Task<bool> Export(JsonSettingInfo JsonSettingInfo)
        {
            SqlConnection connection = null;
            string connectionString = "";
            try
            {
                string PassDecrypt = Cryptography.DecryptCipherTextToPlainText(JsonSettingInfo.FormInfo.Password, _logger);
                String integratedSecurity = "false";
                if (JsonSettingInfo.FormInfo.ConnectionType == true)
                {
                    integratedSecurity = "true";
                    connectionString = "Data Source=" + JsonSettingInfo.FormInfo.Servername + ";Initial Catalog=" + JsonSettingInfo.FormInfo.DbSql + ";Integrated Security=" + integratedSecurity + ";Persist Security Info=false;User ID=" + JsonSettingInfo.FormInfo.Username + ";Password= '" + PassDecrypt + "' ;Max Pool Size = 80;Packet Size=4096; Connect Timeout=10;  MultipleActiveResultSets=True;";

                }
                else
                {
                    connectionString = "Data Source=" + JsonSettingInfo.FormInfo.Servername + ";Initial Catalog=" + JsonSettingInfo.FormInfo.DbSql + ";Integrated Security=" + integratedSecurity + ";Persist Security Info=false;User ID=" + JsonSettingInfo.FormInfo.Username + ";Password= '" + PassDecrypt + "' ;Max Pool Size = 80;Packet Size=4096; Connect Timeout=10;  MultipleActiveResultSets=True;";
                }

                connection = new SqlConnection(connectionString);
                connection.Open();
                VertexIntServiceQuery.connection = connection;
                VertexIntServiceSql.connection = connection;
                VertexIntServiceSql._logger = _logger;

                VertexIntServiceApi.connection = connection;
                VertexIntServiceApi._logger = _logger;
                VertexIntServiceApi.SettingData = VertexIntServiceSql.GetVrtxSetting();
                List<Lang> LangList = await VertexIntServiceApi.GetAllLanguages();
                if (LangList == null)
                {
                    connection.Close();
                    _logger.LogError("VertexIntService : LangList  is null GetAllLanguages()");
                    return false;
                }
                string LangID = VertexIntServiceQuery.GetBasicLang(LangList);
                var importdata = VertexIntServiceSql.GetVrtxImport();



                // A new VertexIntServiceSql instance reads the export settings, which are then
                // used to fetch the store list.
                ExportData ExportData = new VertexIntServiceSql().GetVrtxExport();

                List<StoreRec> StoreList = await VertexIntServiceApi.GetStoreAPI(ExportData);

                if (StoreList == null)
                {
                    connection.Close();
                    _logger.LogError("VertexIntService : StoreList  is null GetStoreAPI");
                    return false;
                }
                List<CustomLang> CustomLang = new VertexIntServiceQuery().GetCustomLang();
                // This null check closes the connection and returns false, just like the API null
                // checks above.
                if (CustomLang == null)
                {
                    _logger.LogError("VertexIntService : CustomLangList  is null");
                    connection.Close();
                    return false;
                }
                // The next due export time is handed to the API helper before the final step that
                // uses the languages, custom languages, export settings and stores.
                VertexIntServiceApi.SuccessExportLastRunTime = SuccessExportLastRunTime;
                await VertexIntServiceApi.GetGrp_Mat_From_SQL(LangList, CustomLang, ExportData, LangID, StoreList);

                connection.Close();
            }

            catch (Exception ex)
            {
                _logger.LogError("VertexIntService : error in vertex export ");
                connection?.Close();
                // Rethrowing sends control to VertexServiceIntSync's catch block, which writes
                // Faild and releases the lock.
                throw ex;

            }

            return true;
        }
    }
}
