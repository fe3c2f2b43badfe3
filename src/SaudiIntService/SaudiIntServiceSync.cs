/*
 * Runs one synchronization pass that turns pending bills from one or more SQL Server databases
 * into signed e-invoice XML and submits each one for reporting or clearance. SaudiServiceIntSync
 * lets only one pass run at a time through a one-slot semaphore and calls CallPack. For each
 * database, CallPack builds a connection string, checks the stored app version and passes the
 * logger, path and open connection to static helper classes. It then optionally creates a
 * certificate, runs a once-a-day unsent-bills report scheduled through a JSON config file, loads
 * bills, recomputes their totals, then generates, signs and submits each invoice.
 */
using RalvaRex_Integration_Service;
using ClassLibrary;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SaudiIntClassLibrary;
using SaudiIntegService;
using ServiceSetting;
using System;
using System.Configuration.Install;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http.Headers;
using System.Runtime.Remoting;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using Zatca.EInvoice.SDK;
using Zatca.EInvoice.SDK.Contracts.Models;

namespace SaudiIntService
{
    /// <summary>
    /// All state is static, so every caller shares the connection string, path, semaphore and the
    /// values pushed into the static helper classes.
    /// </summary>
    public static class SaudiIntServiceSync
    {
        static int ExportFlag = 0;
        /// <summary>
        /// Used only in SaudiServiceIntSync's catch block, together with SynchTimeInfoObj, to
        /// record a failed sync in the history file.
        /// </summary>
        static RegKey regKeyobj = new RegKey();
        static SynchTimeInfo SynchTimeInfoObj = new SynchTimeInfo();
        /// <summary>
        /// Copied into SaudiIntUBL.CurrentPath on every database pass, so it must be set before a
        /// pass starts for the UBL helper to see it.
        /// </summary>
        public static string CurrentPath = "";

        // نستخدم SemaphoreSlim لمنع تنفيذ أكثر من عملية مزامنة في نفس الوقت
        public static SemaphoreSlim _lock = new SemaphoreSlim(1);
        public static SqlConnection Saudiinstance_Connection = null;
        /// <summary>
        /// Waits on the semaphore so a second call queues until the running pass releases it, then
        /// returns CallPack's result. CallPack catches its own exceptions and returns false, so
        /// this catch handles only exceptions that escape CallPack or the logging calls.
        /// </summary>
        public static async Task<bool> SaudiServiceIntSync(string SaudiHistoryFilePath, ILogger _logger, JsonSettingInfo JsonSettingInfo)
        {
            try
            {
                await _lock.WaitAsync();
                _logger.LogInformation("SaudiIntService : before  CallPack :");
                // ExportFlag is passed as the SyncFlag argument.
                bool SaudiResult = await CallPack(_logger, ExportFlag, JsonSettingInfo);
                _logger.LogInformation("SaudiIntService : after CallPack :");

                _logger.LogInformation("saudi free lock");
                _lock.Release();
                return SaudiResult;
            }
            catch (Exception ex)
            {
                _logger.LogError("SaudiIntService : Saudi Service Int Sync" + ex.Message);
                // Writes a failed status to the file at SaudiHistoryFilePath; a false result from
                // CallPack does not reach this path.
                regKeyobj.Write(_logger, (int)SynchTypeEnum.Faild, SaudiHistoryFilePath, SynchTimeInfoObj);
                _lock.Release();
                return false;


            }
        }

        /// <summary>
        /// Reads config.json from a fixed folder and adds default MailSettings and
        /// BillsSendingExecution sections when they are missing. It runs GetUnsentBillsInfo at most
        /// once per day, during the configured hour. Example with ExecutionHour "13": at 13:20 with
        /// ExecutedToday false, the report runs and today's date and ExecutedToday "True" are
        /// saved. At 13:50 or 14:05 the same day, the flag and date match, so nothing happens. At
        /// 09:00 the next day the date differs, so ExecutedToday is reset to "False" and the report
        /// runs again in the 13:00 hour.
        /// </summary>
        private static void ExecuteScheduledGetUnsentBillsInfo(ILogger _logger)
        {
            try
            {
                string configFilePath = Path.Combine(@"C:\Program Files (x86)\Almanara Integration\", "config.json");

                // Check if the file exists
                if (File.Exists(configFilePath))
                {
                    // Read JSON content from the file
                    string jsonContent = File.ReadAllText(configFilePath);





                    // Parse JSON string
                    JObject parsedJson = JObject.Parse(jsonContent);

                    JObject defaultMailSettings = new JObject
        {
            { "Email", "" },
            { "Password", "" },
            { "Host", "smtp.offie365.com" },
            { "Port", "587" },
            { "UseSSL", "True" },
            { "GenerateUnsentBillsReport", "True" }
        };

                    // Check if "MailSettings" exists, and merge if not
                    if (parsedJson["MailSettings"] == null)
                    {
                        // Merging only when the section is absent keeps any values the user
                        // already set.
                        parsedJson.Merge(new JObject { { "MailSettings", defaultMailSettings } }, new JsonMergeSettings
                        {
                            MergeArrayHandling = MergeArrayHandling.Merge
                        });
                    }
                    JObject BillsSendingExecutionSettings = new JObject
{
    { "LastExecutionDate", "1980-01-01" },
    { "LastExecutionTime", "00:00:00" },
    { "ExecutedToday", "False" },
    { "ExecutionHour", "13" }
};
                    if (parsedJson["BillsSendingExecution"] == null)
                    {
                        // The file is written only in this branch, so default MailSettings added
                        // above stay in memory for this run unless BillsSendingExecution was also
                        // missing.
                        parsedJson.Merge(new JObject { { "BillsSendingExecution", BillsSendingExecutionSettings } }, new JsonMergeSettings
                        {
                            MergeArrayHandling = MergeArrayHandling.Merge
                        });

                        string updatedJsonString = parsedJson.ToString(Newtonsoft.Json.Formatting.Indented);

                        File.WriteAllText(configFilePath, updatedJsonString);
                    }
                    // Re-serializes the merged object so deserialization and the regex edits below
                    // work on text that includes any defaults.
                    jsonContent = parsedJson.ToString(Newtonsoft.Json.Formatting.Indented);
                    var config = JsonConvert.DeserializeObject<ConfigWrapper>(jsonContent);



                    // Flags are stored as quoted "True"/"False" strings; Convert.ToBoolean and
                    // Json.NET's deserialization turn them into bools.
                    if (Convert.ToBoolean(config.MailSettings.GenerateUnsentBillsReport))
                    {
                        int currentExecuteHour = Convert.ToInt32(config.BillsSendingExecution.ExecutionHour);
                        DateTime currentDateTime = DateTime.Now;
                        if (currentDateTime.Hour == currentExecuteHour)
                        {
                            // Runs when today's run is not flagged, or when the flag belongs to an
                            // earlier date.
                            if (!config.BillsSendingExecution.ExecutedToday || config.BillsSendingExecution.LastExecutionDate != DateTime.Today.ToString("yyyy-MM-dd"))
                            {

                                try
                                {

                                    _logger.LogInformation("SaudiIntService : before GetUnsentBillsInfo");
                                    SaudiIntServiceQuery.GetUnsentBillsInfo();
                                    _logger.LogInformation("SaudiIntService : after GetUnsentBillsInfo");

                                    // Each regex swaps only the quoted value after one key; the
                                    // lazy .*? stops at the first closing quote. LastExecutionTime
                                    // uses DateTime's default string format, which depends on the
                                    // current culture.
                                    jsonContent = Regex.Replace(jsonContent, @"(""LastExecutionDate""\s*:\s*)"".*?""", $"$1\"{DateTime.Today.ToString("yyyy-MM-dd")}\"");

                                    // Use Regex.Replace for each configuration setting
                                    jsonContent = Regex.Replace(jsonContent, @"(""LastExecutionTime""\s*:\s*)"".*?""", $"$1\"{currentDateTime}\"");
                                    jsonContent = Regex.Replace(jsonContent, @"(""ExecutedToday""\s*:\s*)"".*?""", $"$1\"{true}\"");
                                    // The file is saved only after GetUnsentBillsInfo returns
                                    // without throwing. After a failure the flags stay unchanged,
                                    // so a later pass in the same hour tries again.
                                    File.WriteAllText(configFilePath, jsonContent);
                                }
                                catch (Exception ex)
                                {
                                    _logger.LogError("SaudiIntService : " + ex.ToString(), "Error executing ExecuteScheduledGetUnsentBillsInfo");
                                }



                            }

                        }
                        else
                        {
                            if (!config.BillsSendingExecution.ExecutedToday || config.BillsSendingExecution.LastExecutionDate != DateTime.Today.ToString("yyyy-MM-dd"))
                            {
                                // Outside the execution hour, a missing flag or a stale date
                                // resets ExecutedToday, so the next execution hour can trigger the
                                // report.
                                jsonContent = Regex.Replace(jsonContent, @"(""ExecutedToday""\s*:\s*)"".*?""", $"$1\"{false}\"");
                                File.WriteAllText(configFilePath, jsonContent);
                            }
                        }
                    }
                }
                else
                {
                    // Without the config file nothing is scheduled, and no file is created.
                    MessageBox.Show("Config file not found!");
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("SaudiIntService : " + ex.ToString(), "Error in accessing config file.");
            }
        }
        private static readonly object Saudipadlock = new object();
        /// <summary>
        /// Overwritten for each database in CallPack's loop; after a pass it holds the last
        /// database's connection string.
        /// </summary>
        public static string connectionString = "";
        public static string Certificatecsiddecode = "";
        /// <summary>
        /// Processes every configured database in order, returns false on a version mismatch, on a
        /// stage other than "1" or on any exception, and returns true otherwise. An early false
        /// also skips the databases and invoices that remain.
        /// </summary>
        public static async Task<bool> CallPack(ILogger _logger, int SyncFlag, JsonSettingInfo JsonSettingInfo)
        {
            try
            {
                // With no database list, the single DbSql name becomes the only entry. The list is
                // added to the settings object itself, so later calls find it non-empty.
                if (JsonSettingInfo.FormInfo.DatabaseList == null || JsonSettingInfo.FormInfo.DatabaseList.Count == 0)
                {
                    Database DatabaseInfo = new Database();
                    DatabaseInfo.DatabaseName = JsonSettingInfo.FormInfo.DbSql;
                    JsonSettingInfo.FormInfo.DatabaseList ??= new();
                    JsonSettingInfo.FormInfo.DatabaseList.Add(DatabaseInfo);
                }

                foreach (var DatabaseInfo in JsonSettingInfo.FormInfo.DatabaseList)
                {
                    string password = Cryptography.DecryptCipherTextToPlainText(JsonSettingInfo.FormInfo.Password, _logger);
                    string integratedSecurity = "false";
                    // Both branches build the same string except for Integrated Security; when it
                    // is true, SqlClient uses Windows authentication and ignores User ID and
                    // Password.
                    if (JsonSettingInfo.FormInfo.ConnectionType)
                    {
                        integratedSecurity = "true";
                        connectionString = "Data Source=" + JsonSettingInfo.FormInfo.Servername + ";Initial Catalog=" + DatabaseInfo.DatabaseName + ";" +
                                "Integrated Security=" + integratedSecurity + ";Persist Security Info=false;User ID=" + JsonSettingInfo.FormInfo.Username + ";Password= '" + password + "' ;" +
                                "Max Pool Size = 80;Packet Size=4096; Connect Timeout=10; MultipleActiveResultSets=True;";
                    }
                    else
                    {
                        connectionString = "Data Source=" + JsonSettingInfo.FormInfo.Servername + ";Initial Catalog=" + DatabaseInfo.DatabaseName + ";" +
                                "Integrated Security=" + integratedSecurity + ";Persist Security Info=false;User ID=" + JsonSettingInfo.FormInfo.Username + ";Password= '" + password + "' ;" +
                                "Max Pool Size = 80;Packet Size=4096; Connect Timeout=10; MultipleActiveResultSets=True;";
                    }
                    FileInfoInserter fileInfoInserter = new FileInfoInserter(_logger); //the software-version must be updated each time when creating a new installer
                    // Compares the database against Config.AppVersion. On a mismatch it logs an
                    // error and stops the whole pass, not just this database.
                    if (!fileInfoInserter.Check_App_Version(connectionString, RalvaRex_Integration_Service.Config.AppVersion.ToString()))
                    {

                        _logger.LogError("SaudiIntService : نرجو الضغط على زر (Upgrade SQL Files) من شاشة الإعدادات من أجل تحديث ملفات قاعدة البيانات.");
                        return false;
                    }
                    // Each database gets its own connection, which is disposed when the block
                    // ends, including on the early returns inside it.
                    using (SqlConnection Saudiinstance_Connection = new SqlConnection(connectionString))
                    {
                        Saudiinstance_Connection.Open();




                        // These static assignments are shared by every caller, so two CallPack
                        // calls running outside SaudiServiceIntSync's semaphore would overwrite
                        // each other's logger and connection.
                        SaudiIntUBL._logger = _logger;
                        SaudiIntUBL.CurrentPath = CurrentPath;
                        _logger.LogInformation("CurrentPath " + CurrentPath);
                        // Paths are set only while the template path is still empty, so normally
                        // once per process.
                        if (String.IsNullOrEmpty(SaudiIntUBL.Template1_filePath))
                        {
                            SaudiIntUBL.SetPaths();
                        }
                        SaudiIntServiceApi SaudiIntServiceApi = new SaudiIntServiceApi();
                        SaudiIntServiceQuery._logger = _logger;
                        SaudiIntServiceApi._logger = _logger;

                        SaudiIntServiceQuery.connection = Saudiinstance_Connection;






                        String invoicetype;




                        EInvoiceOption_Info EInvoiceOption = SaudiIntServiceQuery.GetEInvoiceOption();



                        // Any stage value other than "1" logs an error and returns false before
                        // any bills are loaded.
                        if (SaudiIntServiceQuery.SaudiSettingobj.Stage != "1")
                        {
                            _logger.LogError("SaudiIntService : يجب تحديث المرحلة في إعدادات الفواتير الإلكترونية لتصبح المرحلة الثانية.");

                            return false;
                        }
                        SaudiIntUBL.SaudiSetting = SaudiIntServiceQuery.SaudiSettingobj;
                        var Request = SaudiIntServiceQuery.Get_ZATCA_EGS_DETAILS();

                        // A certificate is created only when the EGS details have no REQUEST_ID
                        // and the options ask for it (GenerateCertificate == 1).
                        if (String.IsNullOrEmpty(Request.REQUEST_ID) && EInvoiceOption.Certificate.GenerateCertificate == 1)
                        {
                            var SupplierInfo = SaudiIntServiceQuery.GetSupplier_Info();
                            SaudiIntUBL.CreateCertificateConf(EInvoiceOption.Certificate);

                            await SaudiIntUBL.SignInvoiceFirst(SupplierInfo, Request);
                        }
                        // The schedule lives in one config file, so only the first database pass
                        // in the execution hour triggers the report on a given day, as long as
                        // that run succeeded.
                        ExecuteScheduledGetUnsentBillsInfo(_logger);
                        _logger.LogInformation("SaudiIntService : before  GetBillsInfo");
                        SaudiIntServiceQuery.GetBillsInfo();
                        _logger.LogInformation("SaudiIntService : after GetBillsInfo");
                        // For non-hotel invoices, totals are rounded to 2 places, with midpoints
                        // rounded away from zero. In the else branch, TaxExclusive =
                        // |LineExtension − Allowance + Charge| and TaxInclusive = |TaxExclusive +
                        // TaxAmount|, each rounded first. Example: LineExtension 100.005 → 100.01;
                        // Allowance 10, Charge 0 → TaxExclusive 90.01; TaxAmount 13.5015 → 13.50;
                        // TaxInclusive 103.51. Math.Abs makes negative totals positive, so −50
                        // becomes 50. Hotel invoices (ishotel == 1) keep their loaded totals.
                        for (int i = 0; i < SaudiIntServiceQuery.InvoiceList.Count(); i++)
                        {
                            if (SaudiIntServiceQuery.InvoiceList[i].ishotel != 1)
                            {
                                if (SaudiIntServiceQuery.InvoiceList[i].bvat_check == 0 && SaudiIntServiceQuery.InvoiceList[i].bttc == 0)
                                {
                                    SaudiIntServiceQuery.InvoiceList[i].legalMonetaryTotal.LineExtensionAmount = Math.Round(SaudiIntServiceQuery.InvoiceList[i].legalMonetaryTotal.LineExtensionAmount, 2, MidpointRounding.AwayFromZero);
                                    SaudiIntServiceQuery.InvoiceList[i].legalMonetaryTotal.TaxInclusiveAmount = Math.Round(SaudiIntServiceQuery.InvoiceList[i].legalMonetaryTotal.TaxInclusiveAmount, 2, MidpointRounding.AwayFromZero);
                                    SaudiIntServiceQuery.InvoiceList[i].legalMonetaryTotal.TaxInclusiveAmount = Math.Round(SaudiIntServiceQuery.InvoiceList[i].legalMonetaryTotal.TaxInclusiveAmount, 2, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    SaudiIntServiceQuery.InvoiceList[i].legalMonetaryTotal.LineExtensionAmount = Math.Abs(Math.Round(SaudiIntServiceQuery.InvoiceList[i].legalMonetaryTotal.LineExtensionAmount, 2, MidpointRounding.AwayFromZero));
                                    SaudiIntServiceQuery.InvoiceList[i].legalMonetaryTotal.TaxExclusiveAmount = Math.Abs(Math.Round((-SaudiIntServiceQuery.InvoiceList[i].legalMonetaryTotal.AllowanceTotalAmount + SaudiIntServiceQuery.InvoiceList[i].legalMonetaryTotal.ChargeTotalAmount + Math.Round(SaudiIntServiceQuery.InvoiceList[i].legalMonetaryTotal.LineExtensionAmount, 2, MidpointRounding.AwayFromZero)), 2, MidpointRounding.AwayFromZero));
                                    SaudiIntServiceQuery.InvoiceList[i].legalMonetaryTotal.TaxInclusiveAmount = Math.Abs(Math.Round(SaudiIntServiceQuery.InvoiceList[i].legalMonetaryTotal.TaxExclusiveAmount, 2, MidpointRounding.AwayFromZero) + Math.Round(SaudiIntServiceQuery.InvoiceList[i].taxTotal.TaxAmount, 2, MidpointRounding.AwayFromZero));
                                }
                            }

                            // PayableAmount is set for every invoice, hotel ones included, from
                            // the possibly recomputed TaxInclusiveAmount.
                            SaudiIntServiceQuery.InvoiceList[i].legalMonetaryTotal.PayableAmount = Math.Abs(Math.Round(SaudiIntServiceQuery.InvoiceList[i].legalMonetaryTotal.TaxInclusiveAmount, 2, MidpointRounding.AwayFromZero));
                            // Request is fetched again for each invoice instead of reusing the
                            // earlier one, so each invoice starts from the stored EGS details. It
                            // is passed by ref so XML generation and signing can update it.
                            Request = SaudiIntServiceQuery.Get_ZATCA_EGS_DETAILS();
                            var signresult = SaudiIntUBL.GenerateInvoiceXML(ref Request, SaudiIntServiceQuery.InvoiceList[i]);

                            // A non-empty result means the XML was generated. An empty result logs
                            // an error and moves on to the next invoice.
                            if (!String.IsNullOrEmpty(signresult))
                            {
                                _logger.LogInformation("SaudiIntService : " + signresult);
                                invoicetype = "0";
                                // Only these two type-code names set invoicetype "1"; every other
                                // name stays "0". The value is passed to both signing and
                                // submission.
                                if (SaudiIntServiceQuery.InvoiceList[i].invoiceTypeCode.Name == "0100000" || SaudiIntServiceQuery.InvoiceList[i].invoiceTypeCode.Name == "0100100")
                                {
                                    invoicetype = "1";
                                }

                                string Certificate_id = "";
                                var signingResult = SaudiIntUBL.SignInvoice(EInvoiceOption, SaudiIntServiceQuery.InvoiceList[i], invoicetype, ref Request, ref Certificate_id);
                                // QRCode is a static property read right after SignInvoice, so it
                                // must be captured before the next iteration signs another
                                // invoice.
                                string qr = SaudiIntUBL.QRCode;

                                if (signingResult.IsValid)
                                {

                                    InvoiceBody invbody = new InvoiceBody();
                                    // PIH_Content is read after SignInvoice has had the chance to
                                    // update Request through its ref parameter.
                                    invbody.invoiceHash = Request.PIH_Content;
                                    invbody.uuid = SaudiIntServiceQuery.InvoiceList[i].UUID;

                                    invbody.invoice = signingResult.SignedEInvoice.InnerXml;
                                    // The signed XML's InnerXml is sent base64-encoded.
                                    invbody.invoice = SaudiIntUBL.Base64Encode(invbody.invoice);


                                    // Submissions are awaited one at a time. An exception thrown
                                    // here reaches CallPack's catch and skips all remaining
                                    // invoices and databases.
                                    await SaudiIntServiceApi.ReportingorClearance(qr, SaudiIntServiceQuery.InvoiceList[i].SupplierParty.partyIdentification.ID, invbody, invoicetype, JsonSettingInfo, Saudiinstance_Connection, Request, Certificate_id);
                                }
                                else
                                {

                                    // An invalid signing result is only logged with the invoice
                                    // UUID; the loop continues with the next invoice.
                                    _logger.LogError("SaudiIntService : saudi  callbac SaudiIntUBL.SignInvoice() result1 is not valid :" + SaudiIntServiceQuery.InvoiceList[i].UUID);
                                }

                            }
                            else
                            {
                                _logger.LogError("SaudiIntService : saudi GenerateInvoiceXML faild : result is empty");

                            }





                        }
                        Saudiinstance_Connection.Close();


                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole pass with false, skipping the remaining invoices
                // and databases.
                _logger.LogError("saudi CallPack :" + ex.Message);
                Saudiinstance_Connection?.Close();
                return false;
            }

            // Reached only after every database has been processed without an early return.
            return true;
        }





    }

}
