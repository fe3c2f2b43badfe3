/*
 * Runs the two directions of a sync between a local SQL Server database and the Salla store API:
 * an import that pulls customers and orders into local bills, and an export that pushes product
 * quantities and prices. Each entry point holds its own one-slot semaphore and reloads the timing
 * record from the history file. It adds the configured interval to the last run time, and calls
 * Import or Export only when that due time has passed and the clock check against the configured
 * window is true. Import and Export each open their own connection and hand it, with the logger,
 * to the static SallaIntServiceQuery and SallaServiceApi members. They then load the stored OAuth2
 * token, refresh it when the refresh stamp is ten days old, and do their work. Both directions
 * write the same static fields for the logger, settings and timing record.
 */
using ClassLibrary;
using CommonDll;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PosApi;
using SallaIntService;
using SallaIntegration.Models;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SallaIntService
{
    /// <summary>
    /// Every member is static, so all callers of the sync methods share one set of fields.
    /// </summary>
    public class SallaIntServiceSync
    {
        /// <summary>
        /// Records the outcome of a run in the history file; the first argument picks the record
        /// kind: ImportFlag, ExportFlag or SynchTypeEnum.Faild.
        /// </summary>
        private static ServiceSetting.RegKey regKeyobj = new ServiceSetting.RegKey();
        private static readonly int ImportFlag = 1;
        private static readonly int ExportFlag = 0;
        /// <summary>
        /// Raw text of the history file from the latest read; whichever entry point reads next
        /// overwrites it.
        /// </summary>
        private static string JsonData = "";
        /// <summary>
        /// Timing record parsed from the history file; each entry point replaces it before use and
        /// passes it to regKeyobj.Write afterwards.
        /// </summary>
        private static SynchTimeInfo SynchTimeInfoObj = new SynchTimeInfo();
        /// <summary>
        /// Holds the next due export time (last export plus interval), not the last run itself;
        /// Export copies it into SallaIntServiceQuery.
        /// </summary>
        public static DateTime SuccessExportLastRunTime;
        /// <summary>
        /// Likewise holds the next due import time; Import may use it as the start date for
        /// fetching orders.
        /// </summary>
        public static System.DateTime SuccessImportLastRunTime;
        public static ILogger _logger;
        /// <summary>
        /// Each semaphore admits one caller, so two imports or two exports never overlap, but an
        /// import and an export can run at the same time.
        /// </summary>
        public static SemaphoreSlim _lockImport = new SemaphoreSlim(1);
        public static SemaphoreSlim _lockExport = new SemaphoreSlim(1);
        public static UserInfoDTO _UserInfoObj;
        private static readonly object Sallapadlock = new object();
        /// <summary>
        /// Path of the text file holding the time of the last successful token refresh; it must be
        /// assigned before Import or Export is called, as neither sets it.
        /// </summary>
        public static string SallaRefreshTokenFilePath;
        /// <summary>
        /// Entry point for one import cycle: meant to be called repeatedly, it decides from the
        /// history file and settings whether an import is due and runs it at most once per call.
        /// </summary>
        public static async Task SallaServiceIntSyncImport(string SallaHistoryFilePath, ILogger logger, UserInfoDTO UserInfoObj)
        {
            try
            {
                // Waiting inside the try means the finally always releases; a second caller waits
                // here until the first finishes.
                await _lockImport.WaitAsync();
                _logger = logger;
                _logger.LogInformation("SallaIntService : SallaServiceIntSync import is working now ");
                _UserInfoObj = UserInfoObj;
                
                #region read sync Time
                // A missing file, empty text or text without the SuccessExportLastRunTime key all
                // fall back to a blank SynchTimeInfo, so the null last-run time below becomes the
                // 1980 default and the first import is due at once.
                if (File.Exists(SallaHistoryFilePath))
                {
                    JsonData = ServiceSetting.RegKey.ReadFile(_logger, SallaHistoryFilePath);
                    if (!string.IsNullOrEmpty(JsonData))
                    {
                        // The converter's format lets the stored times be read back as
                        // year-month-day hour:minute.
                        if (JsonData.Contains("SuccessExportLastRunTime"))
                            SynchTimeInfoObj = JsonConvert.DeserializeObject<SynchTimeInfo>(JsonData,
                                new IsoDateTimeConverter() { DateTimeFormat = "yyyy-MM-dd HH:mm" });
                        else SynchTimeInfoObj = new SynchTimeInfo();
                    }
                    else SynchTimeInfoObj = new SynchTimeInfo();
                }
                else SynchTimeInfoObj = new SynchTimeInfo();
                #endregion
                try
                {
                    // Next due time = last import time + interval. Example: last import at 10:00,
                    // ImportTime 0 and ImportSyncInterval 30 give 10:30, so a call at 10:20 does
                    // nothing and a call at 10:31 can import.
                    SuccessImportLastRunTime = SynchTimeInfoObj.SuccessImportLastRunTime ?? new System.DateTime(1980, 1, 1);
                    // ImportTime picks the unit: 0 minutes, 1 hours, 2 days, 3 months; any other
                    // value adds nothing, so the import is due as soon as the last run time has
                    // passed.
                    switch (UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.ImportTime)
                    {
                        case 0:
                            SuccessImportLastRunTime = SuccessImportLastRunTime.AddMinutes(UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.ImportSyncInterval);
                            break;
                        case 1:
                            SuccessImportLastRunTime = SuccessImportLastRunTime.AddHours(UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.ImportSyncInterval);
                            break;
                        case 2:
                            SuccessImportLastRunTime = SuccessImportLastRunTime.AddDays(UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.ImportSyncInterval);
                            break;
                        case 3:
                            SuccessImportLastRunTime = SuccessImportLastRunTime.AddMonths(UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.ImportSyncInterval);
                            break;
                    }
                    System.DateTime RalvarexDateTime = DateTime.Now;
                    // The result of CompareDateTime against the configured start and end times is
                    // the second gate; both it and the due time must pass for the import to run.
                    bool IsWithinRange = ClassLibrary.Utility.CompareDateTime(DateTime.Now, UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.ImportStartTime.ToString(), UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.ImportEndTime);
                    if (RalvarexDateTime > SuccessImportLastRunTime && IsWithinRange)
                    {
                        _logger.LogInformation("SallaIntService : start salla import");
                        // Only a true result records the run; a false result, which covers both
                        // errors and runs with nothing imported, leaves the history file
                        // unchanged, so the next call computes the same due time.
                        if (await Import())
                        {
                            regKeyobj.Write(_logger, ImportFlag, SallaHistoryFilePath, SynchTimeInfoObj);
                        }
                        else
                        {
                            _logger.LogError("SallaIntService : end salla import error appear orthere areno data  ");
                        }
                        _logger.LogInformation("SallaIntService : end salla import");
                    }

                }
                catch (Exception innerEx)
                {
                    _logger.LogError("error in SallaServiceIntSync import" + innerEx.Message);
                    // Failures while computing the schedule or importing are recorded with the
                    // Faild type instead of the import flag.
                    regKeyobj.Write(_logger, (int)SynchTypeEnum.Faild, SallaHistoryFilePath, SynchTimeInfoObj);
                }
            }
            catch (Exception ex)
            {
                // Reached for failures in reading or parsing the history file; the failure record
                // then carries whatever SynchTimeInfoObj holds, which may be the record from an
                // earlier call.
                _logger.LogError("SallaIntService : " + ex.Message);
                regKeyobj.Write(_logger, (int)SynchTypeEnum.Faild, SallaHistoryFilePath, SynchTimeInfoObj);
            }
            finally
            {
                // Released on every path, including early failures, so the next scheduled call is
                // not blocked.
                _lockImport.Release();
            }
        }

        /// <summary>
        /// Export counterpart of the import entry point, using ExportTime, ExportSyncInterval and
        /// the export window, and writing ExportFlag on success.
        /// </summary>
        public static async Task SallaServiceIntSyncExport(string SallaHistoryFilePath, ILogger logger, UserInfoDTO UserInfoObj)
        {
            try
            {
                await _lockExport.WaitAsync();
                _logger = logger;
                _logger.LogInformation("SallaServiceIntSync export is working now ");
                _UserInfoObj = UserInfoObj;
                
                #region read sync Time
                if (File.Exists(SallaHistoryFilePath))
                {
                    JsonData = ServiceSetting.RegKey.ReadFile(_logger, SallaHistoryFilePath);
                    if (!string.IsNullOrEmpty(JsonData))
                    {
                        if (JsonData.Contains("SuccessExportLastRunTime"))
                            SynchTimeInfoObj = JsonConvert.DeserializeObject<SynchTimeInfo>(JsonData,
                                new IsoDateTimeConverter() { DateTimeFormat = "yyyy-MM-dd HH:mm" });
                        else SynchTimeInfoObj = new SynchTimeInfo();
                    }
                    else SynchTimeInfoObj = new SynchTimeInfo();
                }
                else SynchTimeInfoObj = new SynchTimeInfo();
                #endregion
                try
                {
                    // Due time works as in import. Example: ExportTime 1 and ExportSyncInterval 2
                    // with a last export at 08:00 give 10:00; that due time is what Export later
                    // hands on.
                    SuccessExportLastRunTime = SynchTimeInfoObj.SuccessExportLastRunTime ?? new System.DateTime(1980, 1, 1);

                    switch (UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.ExportTime)
                    {
                        case 0:
                            SuccessExportLastRunTime = SuccessExportLastRunTime.AddMinutes(UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.ExportSyncInterval);
                            break;
                        case 1:
                            SuccessExportLastRunTime = SuccessExportLastRunTime.AddHours(UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.ExportSyncInterval);
                            break;
                        case 2:
                            SuccessExportLastRunTime = SuccessExportLastRunTime.AddDays(UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.ExportSyncInterval);
                            break;
                        case 3:
                            SuccessExportLastRunTime = SuccessExportLastRunTime.AddMonths(UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.ExportSyncInterval);
                            break;
                    }

                    System.DateTime RalvarexDateTime = DateTime.Now;
                    bool IsWithinRange = ClassLibrary.Utility.CompareDateTime(RalvarexDateTime, UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.ExportStartTime, UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.ExportEndTime);

                    if (RalvarexDateTime > SuccessExportLastRunTime && IsWithinRange)
                    {
                        _logger.LogInformation("SallaIntService : start salla export");
                        // The history is written with ExportFlag only when Export reports true;
                        // otherwise only an error is logged and a later call tries again once it
                        // is inside the window.
                        if(await Export())
                        {
                            regKeyobj.Write(_logger, ExportFlag, SallaHistoryFilePath, SynchTimeInfoObj);
                        }
                        else
                        {
                            _logger.LogError("SallaIntService : end salla export error appear");

                        }
                        _logger.LogInformation("SallaIntService : end salla export");
                    }
                }
                catch (Exception innerEx)
                {
                    _logger.LogError("error in SallaServiceIntSync export" + innerEx.Message);
                    regKeyobj.Write(_logger, (int)SynchTypeEnum.Faild, SallaHistoryFilePath, SynchTimeInfoObj);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("SallaIntService : export error " + ex.Message);
                regKeyobj.Write(_logger, (int)SynchTypeEnum.Faild, SallaHistoryFilePath, SynchTimeInfoObj);
            }
            finally
            {
                _lockExport.Release();
            }
        }
        
        /// <summary>
        /// Runs one import pass on its own database connection and returns true only when the last
        /// bill batch it converted reported success; customer import alone never makes the result
        /// true, and any exception closes the connection and yields false.
        /// </summary>
        public static async Task<bool> Import()
        {
            bool successimport = false;
            MSQLConnection SallaSinstance_Connection = null;
            try
            {
                string ConnectionString = "";
                // The stored password is decrypted before it goes into the connection string.
                string pass = ClassLibrary.Cryptography.DecryptCipherTextToPlainText(_UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.Password, _logger);
                string integratedSecurity = "false";
                    // ConnectionType only switches Integrated Security between true and false;
                    // both branches otherwise build the same string with user name and password.
                    if (_UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.ConnectionType)
                    {
                        integratedSecurity = "true";
                        ConnectionString = "Data Source=" + _UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.Servername + ";Initial Catalog=" +
                                _UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.DbSql + ";Integrated Security=" + integratedSecurity + ";Persist Security Info=false;User ID=" +
                                _UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.Username + ";Password= '" + pass + "' ;;Max Pool Size = 80;Packet Size=4096; Connect Timeout=10;  MultipleActiveResultSets=True;ApplicationIntent=ReadWrite;";
                    }
                    else
                    {
                        ConnectionString = "Data Source=" + _UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.Servername + ";Initial Catalog=" +
                                                     _UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.DbSql + ";Integrated Security=" + integratedSecurity + ";Persist Security Info=false;User ID=" +
                                                     _UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.Username + ";Password= '" + pass + "' ;;Max Pool Size = 80;Packet Size=4096; Connect Timeout=10;  MultipleActiveResultSets=True;ApplicationIntent=ReadWrite;";
                    }
               
                SallaSinstance_Connection = new MSQLConnection(_ConnectionString: ConnectionString);
                // A failed Open is logged and the result stays false.
                if (!SallaSinstance_Connection.Open(""))
                {
                    _logger.LogError("SallaIntService : salla import open connection faild");
                    successimport = false;
                }

                // The query and API classes work through static members, so the logger and
                // connection must be set here before any of their calls below.
                SallaIntServiceApi.SallaServiceApi._logger = SallaIntServiceQuery._logger = _logger;
                SallaIntServiceQuery.connection = SallaSinstance_Connection;
                
                #region OAOTH2 Token

                SallaIntServiceQuery.JsonSettingInfoobj = _UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla];
                // The current OAuth2 token is read from the database through the query class, and
                // the OAuth2 client settings come from the user info, before any API call below.
                SallaIntServiceApi.SallaServiceApi.OAuth2TokenDataObj = SallaIntServiceQuery.GetOAuth2Response();
                SallaIntServiceApi.SallaServiceApi.SallaOAuth2Obj = _UserInfoObj.SallaOAuth2;
                #endregion

                SallaIntServiceQuery.SettingData = ClassLibrary.Utility.daldatraVertexSetting(_logger, SallaSinstance_Connection);
                // Refresh rule: stamp time + 10 days. With no stamp file the 1980 default makes a
                // refresh due at once; an unreadable stamp makes TryParse give DateTime.MinValue,
                // which is also due. A stamp written nine days ago is skipped; one written eleven
                // days ago triggers a refresh.
                var RefreshTokenDateTime = new DateTime(1980, 1, 1);
                if (File.Exists(SallaRefreshTokenFilePath))
                {
                    DateTime.TryParse(ServiceSetting.RegKey.ReadFile(_logger, SallaRefreshTokenFilePath), out DateTime RefreshTokenDateTimetemp);
                    RefreshTokenDateTime = RefreshTokenDateTimetemp;
                }
                RefreshTokenDateTime = RefreshTokenDateTime.AddDays(10);
                if (System.DateTime.Now >= RefreshTokenDateTime)
                {
                    _logger.LogInformation("SallaIntService : salla refresh token in import func");
                    var refreshTokenres = await SallaIntServiceApi.SallaServiceApi.OAuth2RefreshTokenApiAsync();
                    if (refreshTokenres)
                    {
                        // The new token is saved to the database first, then the stamp file gets
                        // the current time; on failure neither changes, so the next pass tries
                        // again.
                        SallaIntServiceQuery.UpdateSallaOAuth2Response(SallaIntServiceApi.SallaServiceApi.OAuth2TokenDataObj);
                        File.WriteAllText(SallaRefreshTokenFilePath, System.DateTime.Now.ToString());
                    }
                    else
                    {
                        _logger.LogError("SallaIntService : OAuth2RefreshTokenApiAsync faild coulntrefresh token :");
                    }
                }

                // ImportData carries the switches read from the database (customers, sales bills,
                // return bills) and the sync start date that drive the sections below.
                ImportData ImportData = ClassLibrary.Utility.GetDaldatraImport(_logger,SallaSinstance_Connection);
                SallaIntServiceQuery.ImportRec = ImportData;
                #region GetsallaCategories
                // The bill status list chooses between the invoice-based and order-based fetch
                // paths further down.
                SallaIntServiceApi.SallaServiceApi.BillStatusList = SallaIntServiceQuery.GetBillStatusList();

                #endregion

                #region import Cust

                if (ImportData.bCustomers)
                {
                   
                    // Page 1 is fetched first; a null response ends the whole import with false
                    // after closing the connection.
                    var Customers = await SallaIntServiceApi.SallaServiceApi.GetCustomers(1);
                    if (Customers == null)
                    {
                        SallaSinstance_Connection.Close();
                        return false;
                    }
                 
                    if (Customers != null && Customers.data!=null &&  Customers.data.Count>0)
                    {

                        // i counts pages already fetched and j is the next page number, so with
                        // totalPages 3, pages 2 and 3 are fetched; totalPages is read again from
                        // each new response. The returned objects are not kept, and CompareCust
                        // works from SallaServiceApi.CustDataList.
                        for (int i = 1, j = 2; i < Customers.pagination.totalPages; j++,i++)
                        {
                            Customers = await SallaIntServiceApi.SallaServiceApi.GetCustomers(j);
                        }
                        new SallaIntServiceQuery().CompareCust(_logger, ImportData, SallaIntServiceApi.SallaServiceApi.CustDataList);
                    }
                }

                #endregion

                #region Get Invoice
               
                if (ImportData.bSellBill == true || ImportData.bReturnBill == true)
                {
                    
                    #region Get_BillTypeInfo
                    // A bill type is loaded only for the enabled kinds: argument 0 for sales, 1
                    // for returns; a disabled kind stays null.
                    BillType BillTypeObj = null;
                    BillType BillReturnTypeObj = null;
                    if (ImportData.bSellBill == true)
                    {
                        BillTypeObj = ClassLibrary.Utility.GetmnrBillType(_logger, ImportData, 0, SallaSinstance_Connection);

                    }
                    if (ImportData.bReturnBill == true)
                    {

                        BillReturnTypeObj = ClassLibrary.Utility.GetmnrBillType(_logger, ImportData, 1, SallaSinstance_Connection);

                    }
                    #endregion
                    #region set & Get Orders
                    // Orders are requested from ImportData.DateStartSync unless the API class has
                    // a recorded last import time other than the 1980 default that is later, in
                    // which case the start becomes SuccessImportLastRunTime.
                    DateTime IntitalDateTime = new System.DateTime(1980, 1, 1);
                    DateTime InvoiceImportDate = ImportData.DateStartSync;
                    if (SallaIntServiceApi.SallaServiceApi.SuccessImportLastRunTime != IntitalDateTime)
                    {
                        if (System.DateTime.Compare(ImportData.DateStartSync, SallaIntServiceApi.SallaServiceApi.SuccessImportLastRunTime) < 0)
                            InvoiceImportDate = SuccessImportLastRunTime;
                    }

                    // An empty status list selects the invoice endpoint and GenmnrBills with skips
                    // 1; otherwise orders are fetched and converted with skips 0.
                    if (SallaIntServiceApi.SallaServiceApi.BillStatusList.Count ==0)
                    {
                        
                        var InvoiceResponseobj = await SallaIntServiceApi.SallaServiceApi.GetOrderInvoices(1, InvoiceImportDate);
                        if (InvoiceResponseobj != null)
                        {
                            if (InvoiceResponseobj.data != null && InvoiceResponseobj.data.Count >0)
                            {

                                // A batch is flushed before each next page once OrdersDataList
                                // holds more than five orders. If each page adds four orders to
                                // OrdersDataList and totalPages is 3: page 1 gives 4 (no flush),
                                // page 2 raises it to 8, the next pass flushes 8 and fetches page
                                // 3, and the block after the loop flushes the last 4.
                                for (int i = 1, j = 2; i < InvoiceResponseobj.pagination.totalPages; i++)
                                {
                                    try
                                    {
                                        if (SallaIntServiceApi.SallaServiceApi.OrdersDataList.Count > 5)
                                        {
                                            // successimport is overwritten by each batch, so the
                                            // returned value reflects the last converted batch
                                            // only; clearing the list afterwards keeps orders from
                                            // being converted twice.
                                            successimport = SallaIntServiceQuery.GenmnrBills(skips: 1, orders: SallaIntServiceApi.SallaServiceApi.OrdersDataList, BillTypeObj, BillReturnTypeObj);
                                            SallaIntServiceApi.SallaServiceApi.OrdersDataList.Clear();

                                        }
                                        InvoiceResponseobj = await SallaIntServiceApi.SallaServiceApi.GetOrderInvoices(j, InvoiceImportDate);
                                        j++;

                                    }
                                    catch (Exception ex)
                                    {
                                        // The page index is logged and the exception rethrown to
                                        // the outer catch, which closes the connection and returns
                                        // false.
                                        _logger.LogError("SallaIntService : GetOrderInvoices " + i.ToString() + ex.Message);
                                        throw;
                                    }

                                }
                            }

                            // Converts whatever the loop left behind, including a single page
                            // under the threshold.
                            if (SallaIntServiceApi.SallaServiceApi.OrdersDataList.Count > 0)
                            {
                                successimport = SallaIntServiceQuery.GenmnrBills(skips: 1, orders: SallaIntServiceApi.SallaServiceApi.OrdersDataList, BillTypeObj, BillReturnTypeObj);
                                SallaIntServiceApi.SallaServiceApi.OrdersDataList.Clear();

                            }
                        }
                        else
                        {
                            successimport = false;
                            _logger.LogError("SallaIntService : GetOrderInvoices InvoiceResponseobj  is null flag=1");
                        }
                    }
                    else
                    {
                        var Order_ResponseObj = await SallaIntServiceApi.SallaServiceApi.GetOrders(1, InvoiceImportDate);
                        if (Order_ResponseObj != null)
                        {
                            if (Order_ResponseObj.data != null && Order_ResponseObj.data.Count > 0)
                            {
                                // Here the size check runs once, before paging; the loop then
                                // fetches every remaining page without converting, so the block
                                // after it converts all the rest in one GenmnrBills call.
                                if (SallaIntServiceApi.SallaServiceApi.OrdersDataList.Count > 5)
                                {
                                    successimport = SallaIntServiceQuery.GenmnrBills(skips: 0, orders: SallaIntServiceApi.SallaServiceApi.OrdersDataList, BillTypeObj, BillReturnTypeObj);
                                    SallaIntServiceApi.SallaServiceApi.OrdersDataList.Clear();
                                }
                                for (int i = 1, j = 2; i < Order_ResponseObj.pagination.totalPages; i++)
                                {
                                    try
                                    {
                                        Order_ResponseObj = await SallaIntServiceApi.SallaServiceApi.GetOrders(j, InvoiceImportDate);
                                        j++;

                                    }
                                    catch (Exception ex)
                                    {
                                        _logger.LogError("SallaIntService : salla GetOrders " + i.ToString() + " from Order_ResponseObj.pagination.totalPages:" + Order_ResponseObj.pagination.totalPages.ToString() + ex.Message);
                                        throw;
                                    }
                                }
                            }


                            if (SallaIntServiceApi.SallaServiceApi.OrdersDataList.Count > 0)
                            {
                                successimport = SallaIntServiceQuery.GenmnrBills(skips: 0, orders: SallaIntServiceApi.SallaServiceApi.OrdersDataList, BillTypeObj, BillReturnTypeObj);
                                SallaIntServiceApi.SallaServiceApi.OrdersDataList.Clear();

                            }
                        }
                    }


                    #endregion
                }
                else
                {
                    // With neither sales nor returns enabled the result is false even if customers
                    // were imported.
                    _logger.LogError("SallaIntService : bSellBill & bReturnBill is false");
                    successimport = false;
                }

                #endregion

                SallaSinstance_Connection.Close();
            }
            catch (Exception ex)
            {
                // Null-conditional because the failure may come before the connection is created.
                SallaSinstance_Connection?.Close();
                _logger.LogError("SallaIntService : salla import error " + ex.Message);
                return false;
            }
            return successimport;
        }

        /// <summary>
        /// Runs one export pass: same connection, static wiring and token refresh as Import, then
        /// returns the result of SendProductsQty_Price; any exception closes the connection and
        /// yields false.
        /// </summary>
        public static async Task<bool> Export()
        {
            MSQLConnection connection = null;
            bool success = false;
            try
            {
                string ConnectionString = "";
                string pass = ClassLibrary.Cryptography.DecryptCipherTextToPlainText(_UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.Password, _logger);
                string integratedSecurity = "false";
                 if (_UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.ConnectionType)
                    {
                        integratedSecurity = "true";
                        ConnectionString = "Data Source=" + _UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.Servername + ";Initial Catalog=" +
                                _UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.DbSql + ";Integrated Security=" + integratedSecurity + ";Persist Security Info=false;User ID=" +
                                _UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.Username + ";Password= '" + pass + "' ;;Max Pool Size = 80;Packet Size=4096; Connect Timeout=10;  MultipleActiveResultSets=True;ApplicationIntent=ReadWrite;";
                    }
                    else
                    {
                        ConnectionString = "Data Source=" + _UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.Servername + ";Initial Catalog=" +
                                                     _UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.DbSql + ";Integrated Security=" + integratedSecurity + ";Persist Security Info=false;User ID=" +
                                                     _UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla].FormInfo.Username + ";Password= '" + pass + "' ;;Max Pool Size = 80;Packet Size=4096; Connect Timeout=10;  MultipleActiveResultSets=True;ApplicationIntent=ReadWrite;";
                    }
                connection = new MSQLConnection(_ConnectionString: ConnectionString);
                // A failed Open is only logged; success stays false until SendProductsQty_Price
                // sets it.
                if (!connection.Open("")) 
                {
                    success = false;
                    _logger.LogError("SallaIntService : salla export open connection faild");
                }

                SallaIntServiceApi.SallaServiceApi._logger = SallaIntServiceQuery._logger = _logger;
                SallaIntServiceQuery.connection = connection;
                
                #region OAuth
                SallaIntServiceQuery.JsonSettingInfoobj = _UserInfoObj.SettingInfoList[(int)ServicesEnum.Salla];
                SallaIntServiceApi.SallaServiceApi.OAuth2TokenDataObj = SallaIntServiceQuery.GetOAuth2Response();
                SallaIntServiceApi.SallaServiceApi.SallaOAuth2Obj = _UserInfoObj.SallaOAuth2;
                
                #endregion

                SallaIntServiceQuery.SettingData = ClassLibrary.Utility.daldatraVertexSetting(_logger, connection);

                // Same ten-day rule and stamp file as Import, so a refresh in either pass resets
                // the timer for both.
                var RefreshTokenDateTime = new DateTime(1980, 1, 1);
                if (File.Exists(SallaRefreshTokenFilePath))
                {
                    DateTime.TryParse(ServiceSetting.RegKey.ReadFile(_logger, SallaRefreshTokenFilePath), out DateTime RefreshTokenDateTimetemp);
                    RefreshTokenDateTime = RefreshTokenDateTimetemp;
                }
                RefreshTokenDateTime = RefreshTokenDateTime.AddDays(10);
                if (System.DateTime.Now >= RefreshTokenDateTime)
                {
                    _logger.LogInformation("SallaIntService : salla refresh token in export func");
                    var refreshTokenres = await SallaIntServiceApi.SallaServiceApi.OAuth2RefreshTokenApiAsync();
                    if (refreshTokenres)
                    {
                        SallaIntServiceQuery.UpdateSallaOAuth2Response(SallaIntServiceApi.SallaServiceApi.OAuth2TokenDataObj);
                        File.WriteAllText(SallaRefreshTokenFilePath, System.DateTime.Now.ToString());
                    }
                    else
                    {
                        _logger.LogError("SallaIntService : salla couldnt refresh token in export func");
                    }
                }


                #region update qty 
                // The query class receives the due export time computed by the entry point (last
                // export plus interval), not the bare last run time.
                SallaIntServiceQuery.SuccessExportLastRunTime = SuccessExportLastRunTime;
                success = await SallaIntServiceQuery.SendProductsQty_Price();
                    // Logged whatever the outcome; the entry point decides from the returned value
                    // whether to record the export.
                    _logger.LogInformation("SallaIntService : finish update prices and qty");
                #endregion

                connection.Close();

            }
            catch (Exception ex)
            {
                connection?.Close();
                _logger.LogError("SallaIntService : salla export  error " + ex.Message);
                return false;
            }
            return success;

        }

        /// <summary>
        /// Returns false when the subscription has ended or cannot be checked, and true otherwise,
        /// including when the response carries no entries. It reads the static _logger, which the
        /// sync entry points assign.
        /// </summary>
        public static async Task<bool> Subscription_Details()
        {
            try
            {
                var SubscriptionRes = await SallaIntServiceApi.SallaServiceApi.Subscriptions();
                if (SubscriptionRes != null)
                {
                    if (SubscriptionRes.Data != null && SubscriptionRes.Data.Count > 0)
                    {
                        // The ?? only supplies non-empty text when the first entry or its End_Date
                        // is null, so those cases pass this check: a null End_Date then fails
                        // TryParse, leaves DateTime.MinValue and counts as ended, while a null
                        // first entry throws on the next line and the catch returns false. An
                        // empty End_Date goes to the else branch.
                        if (!string.IsNullOrEmpty(SubscriptionRes.Data[0]?.End_Date ?? "1980-1-1"))
                        {
                            DateTime.TryParse(SubscriptionRes.Data[0].End_Date, out DateTime subscriptionDate);
                            // Any End_Date that does not parse compares as DateTime.MinValue and
                            // so counts as ended; a parsable future date falls through to true.
                            if (System.DateTime.Now > subscriptionDate)
                            {
                                // The message says the subscription or trial period within the
                                // Salla app has ended, followed by the end date.
                                _logger.LogInformation("SallaIntService : انتهاء الاشتراك أو الفترة التجريبية  ضمن تطبيق سلة حتى تاريخ " + subscriptionDate.ToString());
                                return false;
                            }
                        }
                        else
                         {
                            _logger.LogInformation("SallaIntService : انتهاء الاشتراك أو الفترة التجريبية  ضمن تطبيق سلة ");
                            return false;
                        }
                    }
                }
                else
                {
                    // A null response is treated the same as an ended subscription.
                    _logger.LogInformation("SallaIntService : انتهاء الاشتراك أو الفترة التجريبية  ضمن تطبيق سلة , Subscriptions فشل");
                    return false;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("SallaIntService : salla Subscription_Details  error " + ex.Message);
                return false;
            }
            // Also reached when Data is null or empty, so a response without entries counts as
            // active.
            return true;
          
        }
    }
}
