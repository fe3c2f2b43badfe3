/*
 * Runs a scheduled import from the Zid store platform into a SQL Server database.
 * ZidServiceIntSyncImport runs under a one-slot semaphore. It loads the history file, adds the
 * configured interval to the last successful import time, and calls Import only when that moment
 * has passed and the clock is inside the configured window; the outcome is then written back to
 * the history file. Import builds a connection string from the Zid settings entry and hands the
 * connection and logger to the static ZidIntServiceQuery. It then loads API credentials and bill
 * statuses from the database, pages through the customer API, and inserts each customer whose
 * mobile number is not yet in daldatraCust. All state is static, and ZidServiceIntSyncExport is
 * the method here that sets _logger and _UserInfoObj, so it must run before an import can use
 * them.
 */
using ClassLibrary;
using Microsoft.Extensions.Logging;
using Microsoft.SqlServer.Server;
using Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection.Emit;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using ZidIntegration.ViewDataModel;
using ZidIntServiceApi;

namespace ZidIntService
{
    public class ZidIntServiceSync
    {
        /// <summary>
        /// Writes the history file. It gets ImportFlag after a successful import and
        /// SynchTypeEnum.Faild after any failure, each time together with the current
        /// SynchTimeInfoObj.
        /// </summary>
        private static ServiceSetting.RegKey regKeyobj = new ServiceSetting.RegKey();
        private static readonly int ImportFlag = 1;
        private static readonly int ExportFlag = 0;
        public static DateTime SuccessExportLastRunTime;
        /// <summary>
        /// Despite its name, after scheduling this holds the moment the next import becomes due:
        /// the stored last-run time plus the configured interval.
        /// </summary>
        public static DateTime SuccessImportLastRunTime;
        public static ILogger _logger;
        private static string JsonData = "";
        /// <summary>
        /// Reloaded from the history file at the start of each import or export run and then passed
        /// to every history write.
        /// </summary>
        private static SynchTimeInfo SynchTimeInfoObj = new SynchTimeInfo();
        public static UserInfoDTO _UserInfoObj;
        public static string ZidRefreshTokenFilePath;
        /// <summary>
        /// Each semaphore admits one caller at a time, so a second import waits for the first
        /// instead of overlapping it.
        /// </summary>
        static public SemaphoreSlim _lockImport = new SemaphoreSlim(1);
        static public SemaphoreSlim _lockExport = new SemaphoreSlim(1);

        public static async Task ZidServiceIntSyncImport(string ZidHistoryFilePath)
        {
            try
            {
                // The lock is taken before any shared static is touched. The finally releases it
                // on every exit, including the early return when the import is not due.
                await _lockImport.WaitAsync();
                _logger.LogInformation("ZidIntService : ZidServiceIntSync import is working now ");
                // Load or init history
                if (File.Exists(ZidHistoryFilePath))
                {
                    // The history is parsed only when its text contains the
                    // SuccessExportLastRunTime key. An empty file, a missing file, or any other
                    // content starts from a fresh SynchTimeInfo with no times.
                    JsonData = ServiceSetting.RegKey.ReadFile(_logger, ZidHistoryFilePath);
                    if (!string.IsNullOrEmpty(JsonData))
                    {
                        if (JsonData.Contains("SuccessExportLastRunTime"))
                        {
                            // Dates in the history use minute precision, yyyy-MM-dd HH:mm, so
                            // seconds are not kept between runs.
                            SynchTimeInfoObj = JsonConvert.DeserializeObject<SynchTimeInfo>(JsonData, new IsoDateTimeConverter { DateTimeFormat = "yyyy-MM-dd HH:mm" });
                        }
                        else
                        {
                            SynchTimeInfoObj = new SynchTimeInfo();
                        }
                    }
                    else
                    {
                        SynchTimeInfoObj = new SynchTimeInfo();
                    }
                }
                else
                {
                    SynchTimeInfoObj = new SynchTimeInfo();
                }

                try
                {
                    //check Zid import setting on setup file 
                    SuccessImportLastRunTime = SynchTimeInfoObj.SuccessImportLastRunTime ?? new DateTime(1980, 1, 1);

                    // ImportTime selects the unit for ImportSyncInterval: 0 minutes, 1 hours, 2
                    // days, 3 months. Any other value leaves the due time equal to the last run.
                    // Example: last import at 10:00 with ImportTime 1 and interval 2 makes the
                    // import due at 12:00, so a run at 11:30 returns without importing. With no
                    // stored time, the fixed early default makes the first run due at once.
                    switch (_UserInfoObj.SettingInfoList[(int)ServicesEnum.Zid].FormInfo.ImportTime)
                    {
                        case 0: //min
                            SuccessImportLastRunTime = SuccessImportLastRunTime.AddMinutes(_UserInfoObj.SettingInfoList[(int)ServicesEnum.Zid].FormInfo.ImportSyncInterval);
                            break;
                        case 1: //hour
                            SuccessImportLastRunTime = SuccessImportLastRunTime.AddHours(_UserInfoObj.SettingInfoList[(int)ServicesEnum.Zid].FormInfo.ImportSyncInterval);
                            break;
                        case 2: //day
                            SuccessImportLastRunTime = SuccessImportLastRunTime.AddDays(_UserInfoObj.SettingInfoList[(int)ServicesEnum.Zid].FormInfo.ImportSyncInterval);
                            break;
                        case 3: //month
                            SuccessImportLastRunTime = SuccessImportLastRunTime.AddMonths(_UserInfoObj.SettingInfoList[(int)ServicesEnum.Zid].FormInfo.ImportSyncInterval);
                            break;
                        default:
                            break;
                    }

                    // The start time is passed as text and the end time as stored. A false result
                    // skips the run just as a not-yet-due time does, and both checks use local
                    // time.
                    bool IsWithinRange = ClassLibrary.Utility.CompareDateTime(DateTime.Now, _UserInfoObj.SettingInfoList[(int)ServicesEnum.Zid].FormInfo.ImportStartTime.ToString(), _UserInfoObj.SettingInfoList[(int)ServicesEnum.Zid].FormInfo.ImportEndTime);
                    if (DateTime.Now <= SuccessImportLastRunTime || !IsWithinRange)
                    {
                        // Returning here writes nothing to the history, and the finally still
                        // releases the import lock.
                        return;
                    }

                    _logger.LogInformation("ZidIntService : start Zid import");

                    // Import returns false when the connection fails to open, when the first
                    // customer page cannot be fetched, or when any step throws. Each of these
                    // leads to a Faild write.
                    if (await Import())
                    {
                        regKeyobj.Write(_logger, ImportFlag, ZidHistoryFilePath, SynchTimeInfoObj); //write Last Successful Run Time 
                    }
                    else
                    {
                        _logger.LogError("ZidIntService : end Zid import error appear orthere areno data  ");
                        regKeyobj.Write(_logger, (int)SynchTypeEnum.Faild, ZidHistoryFilePath, SynchTimeInfoObj);
                    }

                    _logger.LogInformation("ZidIntService : end Zid import");
                }
                catch (Exception ex)
                {
                    // Failures during scheduling or import are logged and recorded as Faild rather
                    // than rethrown, so the caller never sees them.
                    _logger.LogError("ZidIntService: error in ZidServiceIntSync import" + ex.Message);
                    //  write in log file 
                    regKeyobj.Write(_logger, (int)SynchTypeEnum.Faild, ZidHistoryFilePath, SynchTimeInfoObj);

                }
            }
            catch (Exception ex)
            {
                // Covers errors before scheduling, such as reading the history file, and records
                // them as a failed run.
                _logger.LogError("ZidIntService : " + ex.Message);
                //  write in log file 
                regKeyobj.Write(_logger, (int)SynchTypeEnum.Faild, ZidHistoryFilePath, SynchTimeInfoObj);
                return;
            }
            finally
            {
                _lockImport.Release();

            }
        }

        /// <summary>
        /// Only reloads the history and installs the supplied logger and user info into the shared
        /// statics used by the import path; no data is sent anywhere.
        /// </summary>
        public static async Task ZidServiceIntSyncExport(string ZidHistoryFilePath, ILogger logger, UserInfoDTO _UserInfoObj)
        {

            try
            {
                await _lockExport.WaitAsync();
                // Assigning the static logger here gives the import path, which only reads
                // _logger, a logger to use.
                _logger = logger;
                _logger.LogInformation("ZidServiceIntSync export is working now ");
                // The parameter has the same name as the static field, so the field has to be
                // written through its qualified name.
                ZidIntService.ZidIntServiceSync._UserInfoObj = _UserInfoObj;
                // Load or init history
                if (File.Exists(ZidHistoryFilePath))
                {
                    JsonData = ServiceSetting.RegKey.ReadFile(_logger, ZidHistoryFilePath);

                    if (!string.IsNullOrEmpty(JsonData))
                    {
                        if (JsonData.Contains("SuccessExportLastRunTime"))
                        {
                            SynchTimeInfoObj = JsonConvert.DeserializeObject<SynchTimeInfo>(JsonData, new IsoDateTimeConverter { DateTimeFormat = "yyyy-MM-dd HH:mm" });
                        }
                        else
                        {
                            SynchTimeInfoObj = new SynchTimeInfo();
                        }
                    }
                    else
                    {
                        SynchTimeInfoObj = new SynchTimeInfo();
                    }
                }
                else
                {
                    SynchTimeInfoObj = new SynchTimeInfo();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("ZidIntService : export error " + ex.Message);
                //  write in log file 
                regKeyobj.Write(_logger, (int)SynchTypeEnum.Faild, ZidHistoryFilePath, SynchTimeInfoObj);
            }
            finally
            {
                _lockExport.Release();
            }
        }

        /// <summary>
        /// Connects to the database named in the Zid settings, runs the enabled import steps, and
        /// closes the connection. The result is false when the connection fails to open, even
        /// though the later steps still run. It is also false when the first customer page is null
        /// or when anything throws.
        /// </summary>
        public static async Task<bool> Import()
        {
            bool successimport = false;
            CommonDll.MSQLConnection ZidSinstance_Connection = null;
            try
            {
                string con = "";
                // The password is stored encrypted in the settings and is decrypted only to be
                // placed in the connection string.
                var pass = ClassLibrary.Cryptography.DecryptCipherTextToPlainText(_UserInfoObj.SettingInfoList[(int)ServicesEnum.Zid].FormInfo.Password, _logger);
                var connectionTypeResult = "false";
                // The two branches build the same string and differ only in the Integrated
                // Security value. When it is true, SQL Server uses the Windows account of the
                // process; when it is false, the User ID and Password given are used.
                if (_UserInfoObj.SettingInfoList[(int)ServicesEnum.Zid].FormInfo.ConnectionType == true)
                {
                    connectionTypeResult = "true";
                    // Build the connection string
                    con = "Data Source=" + _UserInfoObj.SettingInfoList[(int)ServicesEnum.Zid].FormInfo.Servername
                        + ";Initial Catalog=" + _UserInfoObj.SettingInfoList[(int)ServicesEnum.Zid].FormInfo.DbSql
                        + ";Integrated Security=" + connectionTypeResult
                        + ";Persist Security Info=false;User ID=" + _UserInfoObj.SettingInfoList[(int)ServicesEnum.Zid].FormInfo.Username +
                        ";Password= '" + pass + "' ;;Max Pool Size = 80"
                        + ";Packet Size=4096; Connect Timeout=15;  MultipleActiveResultSets=True;ApplicationIntent=ReadWrite;";
                }
                else
                {
                    con = "Data Source=" + _UserInfoObj.SettingInfoList[(int)ServicesEnum.Zid].FormInfo.Servername
                        + ";Initial Catalog=" + _UserInfoObj.SettingInfoList[(int)ServicesEnum.Zid].FormInfo.DbSql
                        + ";Integrated Security=" + connectionTypeResult + ";Persist Security Info=false;User ID=" + _UserInfoObj.SettingInfoList[(int)ServicesEnum.Zid].FormInfo.Username +
                        ";Password= '" + pass + "' ;;Max Pool Size = 80"
                        + ";Packet Size=4096; Connect Timeout=15;  MultipleActiveResultSets=True;ApplicationIntent=ReadWrite;";
                }

                // A failed Open is only logged and flagged below. The later steps still run
                // against the same connection object.
                ZidSinstance_Connection = new CommonDll.MSQLConnection(con);

                if (!ZidSinstance_Connection.Open(""))
                {
                    _logger.LogError("ZidIntService : Zid import open connection faild");
                    successimport = false;
                }
                else
                {
                    successimport = true;
                };

                // ZidIntServiceQuery and ZidServiceApi keep their logger, connection and
                // credentials in statics. These assignments must come before any of their calls,
                // which read them directly.
                ZidServiceApi._logger = ZidIntServiceQuery._logger = _logger;
                ZidIntServiceQuery.connection = ZidSinstance_Connection;
                ZidIntServiceQuery.JsonSettingInfoobj = _UserInfoObj.SettingInfoList[(int)ServicesEnum.Zid];

                // Loads the Zid API base address and both tokens from the database. GetCustomers
                // reads these from ZidServiceApi.oauth2TokenData.
                OAuth2TokenData oauth2TokenDataTmp = ZidIntServiceQuery.GetmnrVertexSetting();
                if (oauth2TokenDataTmp != null)
                {
                    ZidServiceApi.oauth2TokenData = oauth2TokenDataTmp;
                }
                ZidServiceApi.oauth2TokenData = oauth2TokenDataTmp;

                // The import switches (customers, sale and return bills) and the user ID come from
                // the database through the same connection.
                var importData = ClassLibrary.Utility.GetDaldatraImport(_logger, ZidSinstance_Connection);

                // A null or empty status list leaves whatever BillStatusList held from an earlier
                // run in this process.
                var statuses = ZidIntServiceQuery.GetBillStatusList();
                if (statuses != null && statuses.Count > 0)
                    ZidServiceApi.BillStatusList = statuses;

                if (importData.bCustomers)
                {
                    // import Zid Customers from API
                    var respCustZ = await ZidServiceApi.GetCustomers(1);
                    // A null first page means the request, its status check, or its parsing
                    // failed, so the import stops and reports false.
                    if (respCustZ == null)
                    {
                        ZidSinstance_Connection.Close();
                        return false;
                    }

                    if (respCustZ.customers != null && respCustZ.customers.Count > 0)
                    {
                        // Page size is taken from the count on the first page. Example: 95
                        // customers in total with 20 on page 1 gives ceil(95 / 20.0) = 5 pages, so
                        // pages 2 to 5 are fetched, each adding to ZidCustomers.
                        int perPage = respCustZ.customers.Count;
                        int totalCount = respCustZ.total_customers_count;
                        int totalPages = (int)Math.Ceiling(totalCount / (double)perPage);

                        for (int page = 2; page <= totalPages; page++)
                        {
                            respCustZ = await ZidServiceApi.GetCustomers(page);
                            // A failed or empty page ends paging early, and the customers gathered
                            // so far are still compared.
                            if (respCustZ == null || respCustZ.customers == null || respCustZ.customers.Count == 0)
                                break;
                        }

                        // Compares the whole accumulated list from ZidServiceApi, not only the
                        // last page held in respCustZ.
                        ZidIntServiceQuery.CompareCust(importData, ZidServiceApi.ZidCustomers);

                    }
                }

                // import Sell Invoices
                if (importData.bSellBill == true || importData.bReturnBill == true)
                {
                    // The third argument is 0 for sale bills and 1 for return bills, chosen by the
                    // matching importData switch.
                    if (importData.bSellBill == true)
                        ClassLibrary.Utility.GetmnrBillType(_logger, importData, 0, ZidSinstance_Connection); // import ZId Invoices from API
                    if (importData.bReturnBill == true)
                        ClassLibrary.Utility.GetmnrBillType(_logger, importData, 1, ZidSinstance_Connection); // import ZId return Invoices from API

                    if (ZidServiceApi.BillStatusList == null || ZidServiceApi.BillStatusList.Count == 0)
                    {
                        ZidSinstance_Connection.Close();
                    }
                }
                ZidSinstance_Connection.Close();
            }
            catch (Exception ex)
            {
                ZidSinstance_Connection.Close();
                // Any exception turns the whole import into false, and only its message is logged.
                _logger.LogError("ZidIntService : Zid import error " + ex.Message);
                return false;
            }
            return successimport;
        }

    }

    /// <summary>
    /// Holds the database side of the Zid import as static methods over one shared connection and
    /// logger, both set by Import before the first call.
    /// </summary>
    public class ZidIntServiceQuery
    {
        public static ILogger _logger;
        public static CommonDll.MSQLConnection connection;
        public static DateTime SuccessExportLastRunTime;
        public static JsonSettingInfo JsonSettingInfoobj;

        public static OAuth2TokenData GetmnrVertexSetting()
        {
            OAuth2TokenData oauth2TokenDataTmp = new OAuth2TokenData();
            try
            {
                // Only the first row is read. The columns map as Company to BaseUrl, TokenAPI to
                // Access_token, ApiAuthorization to AuthorizationToken, and StoreId to StoreId.
                string sql = "SELECT TOP 1 * FROM daldatraVertexSetting ";
                using (var cmd = new CommonDll.MSQLCommand(connection, sql))
                {
                    if (!cmd.Execute())
                    {
                        // Null is returned only when the query fails to execute. No rows gives the
                        // blank object, and an exception gives the object as filled so far.
                        return null;
                    }
                    using (var res = cmd.GetResult())
                    {
                        if (res.HasRows())
                        {
                            while (res.Read())
                            {                            
                                oauth2TokenDataTmp.BaseUrl = res.FldAsStr("Company");
                                oauth2TokenDataTmp.Access_token = res.FldAsStr("TokenAPI");
                                oauth2TokenDataTmp.AuthorizationToken = res.FldAsStr("ApiAuthorization");
                                oauth2TokenDataTmp.StoreId = res.FldAsStr("StoreId");
                            }
                            res.Close();
                        }
                        else
                        {
                            return oauth2TokenDataTmp;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("ZidIntServiceSqlQuery : SELECT TOP 1 * FROM daldatraVertexSetting error : " + ex.Message);
            }
            return oauth2TokenDataTmp;
        }

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal. Null becomes empty, surrounding
        /// whitespace is trimmed, and each quote is doubled, so " it's " becomes it''s.
        /// </summary>
        private static string Sql(string value)
        {
            return (value ?? string.Empty).Trim().Replace("'", "''");
        }

        /// <summary>
        /// Read once when the class loads and written into every log row this class inserts.
        /// </summary>
        public static string ComputerName = System.Environment.MachineName;
        public static string userName = Environment.UserName;

        /// <summary>
        /// Returns the ID of a customer with this mobile number. It returns Guid.Empty when none
        /// matches, the query fails, or anything throws. A null mobile is searched as an empty
        /// string. With duplicate mobiles, TOP 1 without ORDER BY returns whichever match the
        /// server reads first.
        /// </summary>
        public static Guid IsCustFoundinDaldatraMSQL(string mobile)
        {
            Guid custId = Guid.Empty;
            try
            {
                string sql = "SELECT TOP 1 ID FROM daldatraCust WHERE Mobile ='" + Sql(mobile) + "'";

                using (var cmd = new CommonDll.MSQLCommand(connection, sql))
                {
                    if (!cmd.Execute()) 
                    {
                        return custId;
                    }
                    using (var res = cmd.GetResult())
                    {
                        if (res.HasRows())
                        {
                            while (res.Read())
                            {
                                custId = res.FldAsGUID("ID");
                            }
                            res.Close();
                        }
                        else
                        {
                            return custId;
                        }
                    }   
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("ZidIntService :IsCustFoundMSQL error:" + ex.Message);
                return Guid.Empty;
            }
            return custId;
        }

        /// <summary>
        /// A customer whose mobile is not found gets a new Guid and a new row, while a found
        /// customer only gets its existing ID in CustID. Each insert commits before the next
        /// lookup, so a mobile repeated later in the list matches the row just created. The method
        /// always returns true, because insert errors are handled inside CreatDaldatraCust.
        /// </summary>
        public static bool CompareCust(ClassLibrary.ImportData ImportRec, List<ZidCustomers> customers)
        {
            for (int i = 0; i < customers.Count; i++)
            {
                var Custrec = customers[i];
                // Find by Mobile Number
                Custrec.CustID = IsCustFoundinDaldatraMSQL(Custrec.mobile);
                if (Custrec.CustID == Guid.Empty)
                {
                    // Record not found
                    //add new record, first find out what is latest daldatraCust number:
                    Custrec.CustID = Guid.NewGuid();
                    CreatDaldatraCust(ImportRec, Custrec);
                }
            }
            return true;
        }

        /// <summary>
        /// Takes the next customer number, then inserts the customer row and a matching log row in
        /// one transaction. Any error rolls both back, and the exception is only logged.
        /// </summary>
        public static void CreatDaldatraCust(ClassLibrary.ImportData ImportRec, ZidCustomers Custrec)
        {
            CommonDll.MSQLTransaction Transaction = new CommonDll.MSQLTransaction();
            try
            {
                // Builds a local timestamp string. The month is not zero-padded, while the day,
                // hour, minute and second are padded to two digits.
                var CurrentDate = DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day.ToString("D2") + " ";
                CurrentDate += DateTime.Now.Hour.ToString("D2") + ":" + DateTime.Now.Minute.ToString("D2") + ":" + DateTime.Now.Second.ToString("D2");

                //Get Number500 value
                string TN = "daldatraCust";
                // The number is read before BeginTransaction, so reading it is not part of the
                // transaction that is rolled back.
                int Number500 = ClassLibrary.Utility.GetNumberMSQL(_logger, TN, connection);

                Transaction = connection.BeginTransaction();

                //call query to insert
                string sql = "";
                using (var cmd = new CommonDll.MSQLCommand(connection, sql, Transaction))
                {
                    // A type of "business" is stored as 1, and any other value, null included, as
                    // 0.
                    int bm = Custrec.type == "business" ? 1 : 0;

                    sql = "INSERT INTO [dbo].[daldatraCust]";
                    sql += " ([ID],[Number],[Name],[Mobile],[Email]";
                    sql += " ,[City],[Country],[TaxNum],[RegistrationNum]";
                    sql += " ,[type],[CreatedAt],[UpdatedAt]) ";
                    sql += " VALUES(";
                    sql += "'" + Custrec.CustID.ToString() + "', " + Number500.ToString() + ", '" + Sql(Custrec.name) + "', '" + Sql(Custrec.mobile) + "', '" + Sql(Custrec.email) + "'";
                    // City gets the city name. Country gets the country code and name joined by a
                    // hyphen. A missing city yields empty parts, so Country becomes "-".
                    sql += " ,'" + Sql(Custrec?.city?.name) + "', '" + Sql((Custrec?.city?.country_code ?? "")) + "-" + Sql((Custrec?.city?.country_name ?? "")) + "'";
                    sql += " ,'" + Sql(Custrec.tax_number) + "', '" + Sql(Custrec.commercial_registration) + "'";
                    sql += " ," + bm.ToString() + ", '" + CurrentDate + "', '" + CurrentDate + "')";

                    cmd.SetSQL(sql);
                    cmd.ExecuteNonQuery();
                }
                string Note;
                Note = string.Format("#{0}", "(زبون مستورد من منصة zid)", "الاسم  :", Custrec.name);
                // The log row points at the new customer through RecID and CustID and stores the
                // Zid customer id in RecNum. AccID and RecTypeID are Guid.Empty, and both dates
                // are fixed early values.
                using (var cmdLog = new CommonDll.MSQLCommand(connection, sql, Transaction))
                {
                    sql = "INSERT INTO daldatraLogFile";
                    sql += "(ID,UserID,DID,LogTime,Computer,SysUser,Type,SubType,RecID,RecNum,RecTypeID";
                    sql += ",FromDate,ToDate,CustID,AccID,Notes)";
                    sql += " VALUES('" + Guid.NewGuid().ToString() + "' , '" + ImportRec.UserID.ToString() + "' , '16418' , ";
                    sql += "'" + CurrentDate + "' , '" + ComputerName + "' , '" + userName + "' , ";
                    sql += "'3' , '0' , '" + Custrec.CustID.ToString() + "', ";
                    sql += " '" + Custrec.id.ToString() + "','" + Guid.Empty.ToString() + "', '1980-01-01 00:00:00.000', '1980-01-01 00:00:00.000' , ";
                    sql += " '" + Custrec.CustID.ToString() + "' , '" + Guid.Empty.ToString() + "' , '" + Note + "')";

                    cmdLog.SetSQL(sql);
                    cmdLog.ExecuteNonQuery();
                }
                // The commit covers both inserts, so a customer row is never kept without its log
                // row.
                Transaction.Commit();
            }
            catch (Exception ex)
            {
                _logger.LogError("ZidIntServiceSqlQuery : CreatDaldatraCust  error: " + ex.Message);
                // Rolls back both inserts. The customer is then just missing from daldatraCust,
                // and the next run's lookup treats it as new again.
                Transaction.Rollback();
            }
        }

        /// <summary>
        /// Reads every bill status ordered by Number. A failed query, no rows, or an exception all
        /// give an empty list, never null.
        /// </summary>
        public static List<DaldatraBillStatus> GetBillStatusList()
        {
            List<DaldatraBillStatus> billStatusList = new List<DaldatraBillStatus>();
            try
            {
                string sql = "SELECT * FROM daldatraBillStatus  ORDER BY Number";

                using (var cmd = new CommonDll.MSQLCommand(connection, sql))
                {
                    if (!cmd.Execute())
                    {
                        return billStatusList;
                    }
                    using (var res = cmd.GetResult())
                    {
                        if (res.HasRows())
                        {
                            while (res.Read())
                            {
                                DaldatraBillStatus status = new DaldatraBillStatus();
                                status.ID = res.FldAsGUID("ID");
                                status.Number = res.FldAsInt("Number");
                                status.Slug = res.FldAsStr("Slug");
                                billStatusList.Add(status);
                            }
                            res.Close();
                        }
                        else
                        {
                            return billStatusList;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("ZidIntServiceSqlQuery : select * from daldatraBillStatus " + ex.Message);
                return billStatusList;
            }
            return billStatusList;
        }
    }
}
