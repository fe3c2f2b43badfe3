/*
 * Runs one scheduled export pass that reads pending drug bill lines from SQL Server and reports
 * them to the drug-tracking web service. DTTSServiceIntSync is the entry point: under a one-slot
 * semaphore it reads the last-success time from a JSON history file and checks the configured
 * interval and daily window. If a run is due, it calls CallPack and then stamps the history file
 * and the registry. CallPack opens the database connection, gives it and the logger to the static
 * query, SQL and API classes, refreshes the available-drug list when none is stored, and sends
 * bill lines grouped by bill through SendRequest. SendRequest fills the bill's SOAP template and
 * chooses the service path by bill type.
 */
using Microsoft.Extensions.Hosting;
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using CommonDll;
using System.IO;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using DTTSIntClassLibrary;
using System.Threading;
using Newtonsoft.Json;
using System.Net.Http;
using RestSharp;
using Newtonsoft.Json.Serialization;
using RestSharp.Authenticators;
using System.Xml.Linq;
using ClassLibrary;
using ServiceSetting;

using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;

namespace DTTSIntService
{
    public   class DTTSIntServiceSync
    {

        #region vars

        /// <summary>
        /// Records the outcome of each pass, export or failure, together with the history file
        /// path.
        /// </summary>
        static RegKey regKeyobj = new RegKey();


        /// <summary>
        /// Last-success state loaded from the history file. It is replaced on each pass, and it is
        /// also the value written to the registry on failure.
        /// </summary>
        static SynchTimeInfo SynchTimeInfoObj = new SynchTimeInfo();
        /// <summary>
        /// Copied onto DTTSIntServiceQuery at the start of CallPack, together with userCount.
        /// </summary>
        public static string EmailTo = "";
        public static int userCount = 0;

        //async lock for fix  (attempte to read or write protected memory )
        public static SemaphoreSlim _lock = new(1);

        /// <summary>
        /// Opened by CallPack and shared through static fields of DTTSIntServiceQuery and
        /// DTTSIntServiceSql. Only one pass may use it at a time, which the semaphore in
        /// DTTSServiceIntSync keeps for passes started there.
        /// </summary>
        public static SqlConnection DTTSinstance_Connection = null;


        #endregion

        /// <summary>
        /// Returns CallPack's result when a run was due, otherwise false. The semaphore is released
        /// on both the normal and the exception path, and a second caller waits until the first
        /// finishes.
        /// </summary>
        public static async Task<bool> DTTSServiceIntSync(string DttsHistoryFilePath, ILogger _logger, JsonSettingInfo JsonSettingInfo)
        {
            bool OK = false;
            try
            {
                await _lock.WaitAsync();
                _logger.LogInformation("start DTTSServiceIntSync");
                //file path
                if (File.Exists(DttsHistoryFilePath))
                {
                    // A missing or empty history file yields a fresh SynchTimeInfo. Its null
                    // SuccessExportLastRunTime falls back to the 1980 default below, so the first
                    // pass runs as soon as the window allows.
                    string readText = RegKey.ReadFile(_logger, DttsHistoryFilePath);
                    if (!string.IsNullOrEmpty(readText))
                    {
                        SynchTimeInfoObj = JsonConvert.DeserializeObject<SynchTimeInfo>(readText);
                    }
                    else
                        SynchTimeInfoObj = new SynchTimeInfo();
                }
                else
                    SynchTimeInfoObj = new SynchTimeInfo();

                DateTime Nextdate = SynchTimeInfoObj.SuccessExportLastRunTime ?? new DateTime(1980, 1, 1);
                // ExportTime picks the unit of ExportSyncInterval: 0 for minutes, 1 for hours, 2
                // for days, 3 for months; any other value leaves Nextdate at the last run time.
                // Example: last success at 10:00, ExportTime 1 and interval 2 give 12:00. A pass
                // at 11:30 then does nothing, and one at 12:05 runs if it falls inside the
                // start/end window.
                switch (JsonSettingInfo.FormInfo.ExportTime)
                {
                    case 0:
                        Nextdate = Nextdate.AddMinutes(JsonSettingInfo.FormInfo.ExportSyncInterval);
                        break;
                    case 1:
                        Nextdate = Nextdate.AddHours(JsonSettingInfo.FormInfo.ExportSyncInterval);

                        break;
                    case 2:
                        Nextdate = Nextdate.AddDays(JsonSettingInfo.FormInfo.ExportSyncInterval);

                        break;
                    case 3:
                        Nextdate = Nextdate.AddMonths(JsonSettingInfo.FormInfo.ExportSyncInterval);
                        break;
                }
                DateTime now = DateTime.Now;
                bool isWithinRange = Utility.CompareDateTime(now, JsonSettingInfo.FormInfo.ExportStartTime, JsonSettingInfo.FormInfo.ExportEndTime);
                if (now > Nextdate && isWithinRange)
                {

                    #region export

                    _logger.LogInformation("DTTSIntService : before  CallPack :");
                    OK = await CallPack(_logger, JsonSettingInfo);
                    _logger.LogInformation("DTTSIntService : after CallPack :");

                    // The stamp is written whether CallPack returned true or false, so the next
                    // pass is scheduled from this moment either way. The new object drops any
                    // other fields read from the file.
                    SynchTimeInfoObj = new SynchTimeInfo();
                    SynchTimeInfoObj.SuccessExportLastRunTime = DateTime.Now;
                    string json = JsonConvert.SerializeObject(SynchTimeInfoObj);
                    File.WriteAllText(DttsHistoryFilePath, json);
                    regKeyobj.Write(_logger, (int)SynchTypeEnum.Export, DttsHistoryFilePath, SynchTimeInfoObj);




                    #endregion

                }


                _logger.LogInformation("finish DTTSServiceIntSync");
                _lock.Release();


                return OK;

            }
            catch (Exception Error)
            {

                // On an exception, the failure type is recorded with the previously loaded state.
                // The history file is not rewritten here, so the next pass is timed from the last
                // stored success.
                regKeyobj.Write(_logger, (int)SynchTypeEnum.Faild, DttsHistoryFilePath, SynchTimeInfoObj);
                _logger.LogError("DTTSIntService : " + Error.Message);

                _lock.Release();

                return OK;

            }

        }

        /// <summary>
        /// Returns false if anything throws, otherwise true. That includes passes where some
        /// requests got empty replies, since an empty reply only skips BillIntegration for its
        /// bill.
        /// </summary>
        public async static Task<bool> CallPack(ILogger _logger, JsonSettingInfo JsonSettingInfo)
        {
            var ok = true;
            string instanceCon = "";
            try
            {
                #region InstanceConnection

                // The stored password is encrypted and is decrypted only to build the connection
                // string.
                string decryptedPwd = Cryptography.DecryptCipherTextToPlainText(
                    JsonSettingInfo.FormInfo.Password, _logger);
                string integratedSecurity = "false";
                //16-5-2023 get value from json
                if (JsonSettingInfo.FormInfo.ConnectionType == true)
                {
                    integratedSecurity = "true";
                    instanceCon = "Data Source=" + JsonSettingInfo.FormInfo.Servername + ";Initial Catalog=" + JsonSettingInfo.FormInfo.DbSql + ";Integrated Security=" + integratedSecurity + ";Persist Security Info=false;User ID=" + JsonSettingInfo.FormInfo.Username + ";Password= '" + decryptedPwd + "' ;Max Pool Size = 80;Packet Size=4096; Connect Timeout=10;  MultipleActiveResultSets=True;";
                }
                else
                {
                    instanceCon = "Data Source=" + JsonSettingInfo.FormInfo.Servername + ";Initial Catalog=" + JsonSettingInfo.FormInfo.DbSql + ";Integrated Security=" + integratedSecurity + ";Persist Security Info=false;User ID=" + JsonSettingInfo.FormInfo.Username + ";Password= '" + decryptedPwd + "' ;Max Pool Size = 80;Packet Size=4096; Connect Timeout=10;  MultipleActiveResultSets=True;";
                }

                DTTSinstance_Connection = new SqlConnection(instanceCon);
                DTTSinstance_Connection.Open();

                // The query and SQL classes read the connection and logger from static fields, so
                // these assignments must come before any of their calls below.
                DTTSIntServiceQuery.connection = DTTSinstance_Connection;
                DTTSIntServiceQuery._logger = _logger;
                DTTSIntServiceSql.connection = DTTSinstance_Connection;
                DTTSIntServiceSql._logger = _logger;

                #endregion
                DTTSIntServiceApi._logger = _logger;
                //get setting data
                DTTSSetting DTTSSettingObj = DTTSIntServiceSql.GetSetting.GetDTTSSetting();
                //bills list
                List<Drug> DrugList = new List<Drug>();
                List<Drug> WrongDrugList = new List<Drug>();
                // service email
                DTTSIntServiceQuery.UserCount = userCount;
                DTTSIntServiceQuery.EmailTo = EmailTo;
                List<Store> StoreList = DTTSIntServiceQuery.GetStoreList();

                #region available drug

                List<AvailableDrug> AvailableDrugList = new List<AvailableDrug>();

                // The drug list is fetched from the service only when none is stored locally; a
                // null or empty result adds nothing.
                if (DTTSIntServiceQuery.daldatraAvailableDrugCount == 0)
                {
                    AvailableDrugList = await DTTSIntServiceApi.GetAvailableDrugList(DTTSSettingObj, StoreList);
                    if (AvailableDrugList != null && AvailableDrugList.Count() > 0)
                    {
                        DTTSIntServiceQuery.AddAvailableDrug(AvailableDrugList);
                    }
                }

                #endregion

                // Fills both lists through ref. WrongDrugList also collects lines from
                // BillIntegration and is handed to BillItemIntegration at the end.
                new DTTSIntServiceQuery().GetbillsDrug(JsonSettingInfo, DTTSSettingObj, ref WrongDrugList, ref DrugList);
                //try to send Not Complete Send Bills.
                List<Drug> NotCompleteSentBillsList = new List<Drug>();
                // The list is passed to each BillIntegration call below, and the 2 is forwarded as
                // is.
                NotCompleteSentBillsList = new DTTSIntServiceQuery().GetNotCompleteSentBills(JsonSettingInfo, 2);


                // State of the bill being built. TempBillID, DrugHeaderobj, BillType and bInOut
                // still describe the previous row when a group is sent, because they are updated
                // only at the end of each iteration.
                Guid TempBillID = Guid.Empty;
                DrugHeader DrugHeaderobj = new DrugHeader();
                int BillType = 0;
                int bInOut = 0;
                // Deep copy through a JSON round trip. DTTSSettingObj's Account and Password are
                // overwritten with the current row at the top of each iteration, so a finished
                // group is sent with the previous row's credentials held here.
                DTTSSetting PreDTTSSetting = JsonConvert.DeserializeObject<DTTSSetting>(JsonConvert.SerializeObject(DTTSSettingObj));
                string ProductTemplate = "";

                string TotalPackString = "";
                // Rows are grouped only while consecutive rows share a BillID, so DrugList must be
                // ordered by bill; a bill split across non-adjacent rows goes out as separate
                // requests. Example with rows A, A, B: row 0 starts a group and row 1 appends its
                // template. Row 2 then sends A's two products with A's header and account and
                // starts B, and B is sent after the loop.
                for (int i = 0; i < DrugList.Count; i++)
                {
                    var rec = DrugList[i];
                    DTTSSettingObj.Account = rec.UserName;
                    DTTSSettingObj.Password = rec.Password;
                    //
                    ProductTemplate = DTTSIntServiceSql.GetSetting.ProductTemplate(Convert.ToInt32(rec.BillType));
                    if (rec.BillID == TempBillID)
                    {

                        TotalPackString = TotalPackString + ProductTemplate;
                        TempBillID = rec.BillID;
                    }
                    else
                    {
                        if (TotalPackString != "")
                        {
                            _logger.LogInformation("DTTSIntService : " + PreDTTSSetting.Account + " " + rec.GTIN + " " + rec.GLN);

                            string response_Content = await SendRequest(TotalPackString, DrugHeaderobj, PreDTTSSetting, BillType, bInOut);
                            if (!string.IsNullOrEmpty(response_Content))
                            {
                                _logger.LogInformation("DTTSIntService : Response_Content" + response_Content);

                                // XElement.Parse throws on a reply that is not XML, which ends the
                                // whole pass in the catch below. The name is compared as an XName
                                // with no namespace, so a NOTIFICATIONID element inside a
                                // namespace does not match and BillIntegration is skipped.
                                var xml = XElement.Parse(response_Content);
                                var result = xml.Descendants()
                                    .FirstOrDefault(node => node.Name == "NOTIFICATIONID")?.Value;


                                if (result != null)
                                    new DTTSIntServiceQuery().BillIntegration(PreDTTSSetting, result, 1, TempBillID, BillType, NotCompleteSentBillsList, ref WrongDrugList, JsonSettingInfo);
                            }

                            TotalPackString = "";
                        }
                        // The first row of a new bill starts a fresh product string, replacing the
                        // one just sent.
                        TotalPackString = ProductTemplate;
                    }
                    // The header object is shared across rows, so the last row of a bill decides
                    // its date and identifiers. For bill type 7, the GLN and patient fields keep
                    // values from an earlier bill; SendRequest does not use them for that type.
                    DrugHeaderobj.PrescriptionDate = rec.BillDate;
                    //7 = سند إبطال وإعادة
                    if (rec.BillType == 7)
                    {
                        DrugHeaderobj.DR = rec.DR;
                        DrugHeaderobj.Explanation = rec.Explanation;

                    }
                    else
                    {
                        DrugHeaderobj.GLN = rec.GLN;
                        DrugHeaderobj.PatientNationalID = rec.PatientNationalID.ToString();
                        DrugHeaderobj.PrescriptionID = rec.PrescriptionID;
                    }
                    // Replace runs over the whole string, but earlier products are already filled,
                    // so only the template just appended is affected.
                    TotalPackString = TotalPackString.Replace("{{GTIN}}", rec.GTIN);
                    TotalPackString = TotalPackString.Replace("{{SN}}", rec.SN);
                    TotalPackString = TotalPackString.Replace("{{BN}}", rec.BN);
                    // The expiry is sent as yyyy-MM-dd with the time part dropped.
                    string XD = rec.XD.Date.ToString("yyyy-MM-dd");
                    TotalPackString = TotalPackString.Replace("{{XD}}", XD);

                    TempBillID = rec.BillID;
                    BillType = Convert.ToInt32(rec.BillType);
                    bInOut = rec.bInOut;
                    PreDTTSSetting.Account = rec.UserName;
                    PreDTTSSetting.Password = rec.Password;

                }

                // Sends the last group. TotalPackString is non-empty only if the loop ran, so
                // indexing the last row stays in range. DTTSSettingObj now holds the last row's
                // credentials, the same values as PreDTTSSetting.
                if (TotalPackString != "")
                {
                    string response_Content = await SendRequest(TotalPackString, DrugHeaderobj, DTTSSettingObj, Convert.ToInt32(DrugList[DrugList.Count - 1].BillType), bInOut);
                    if (!string.IsNullOrEmpty(response_Content))
                    {

                        var xml = XElement.Parse(response_Content);
                        var result = xml.Descendants()
                            .FirstOrDefault(node => node.Name == "NOTIFICATIONID")?.Value;

                        if (result != null)
                            new DTTSIntServiceQuery().BillIntegration(DTTSSettingObj, result, 1, TempBillID, Convert.ToInt32(DrugList[DrugList.Count - 1].BillType), NotCompleteSentBillsList, ref WrongDrugList, JsonSettingInfo);
                    }
                }
                // Lines collected in WrongDrugList during the pass are written back in one call at
                // the end.
                if (WrongDrugList.Count > 0)
                {
                    new DTTSIntServiceQuery().BillItemIntegration(WrongDrugList, JsonSettingInfo);
                    WrongDrugList.Clear();
                }
                DTTSinstance_Connection.Close();


            }
            catch (Exception Error)
            {
                DTTSinstance_Connection.Close();

                _logger.LogError("DTTSIntService : " + Error.Message);
                return false;

            }
            return ok;
        }

        /// <summary>
        /// Returns the service reply, or "" when the call fails or throws. As in
        /// GetAvailableDrugList, an empty URL on the settings is first reloaded from the database
        /// and stored on the object.
        /// </summary>
        public static async Task<string> SendRequest(string TmpProductTemplate, DrugHeader DrugHeaderobj, DTTSSetting DTTSSettingObj, int BillType, int bInOut)
        {
            string ServiceUrl = "";
            string response_Content = "";
            if (DTTSSettingObj.URL == "")
            {
                DTTSSettingObj.URL = DTTSIntServiceSql.GetSetting.GetDTTSSettingurl();
                DTTSIntServiceSql._logger.LogInformation("DTTSIntService : regenerate url :" + DTTSSettingObj.URL);
            }
            DTTSIntServiceSql._logger.LogInformation("DTTSIntService: " + TmpProductTemplate);

            // The bill type picks the service path: 3 is sale, 5 is sale cancel, 7 is
            // deactivation, and 8 is transfer when bInOut is -1 and accept otherwise. Any other
            // type leaves the path empty, so the post goes to the base URL itself.
            switch (BillType)
            {
                case 3:
                    ServiceUrl = "/PharmacySaleService/PharmacySaleService?wsdl";
                    break;
                case 5:
                    ServiceUrl = "/PharmacySaleCancelService/PharmacySaleCancelService?wsdl";

                    break;
                case 7://سند إبطال وإعادة
                    ServiceUrl = "/DeactivationService/DeactivationService?wsdl";

                    break;
                //سند استلام خارجي
                case 8:

                    if (bInOut == -1)
                        ServiceUrl = "/TransferService/TransferService?wsdl";
                    else
                        ServiceUrl = "/AcceptService/AcceptService?wsdl";

                    break;
                


            }
            try
            {
                // The envelope is chosen by bill type and direction. Type 7 carries DR and
                // EXPLANATION, the others carry GLN, patient ID and prescription ID, and all of
                // them get the bill date and the product block.
                string soapEnvelopeXml = new DTTSIntServiceSql.GetSetting().CreateServiceSoap(BillType, bInOut);
                if (BillType == 7)
                {
                    soapEnvelopeXml = soapEnvelopeXml.Replace("{{DR}}", DrugHeaderobj.DR);
                    soapEnvelopeXml = soapEnvelopeXml.Replace("{{EXPLANATION}}", DrugHeaderobj.Explanation);

                }
                else
                {
                    soapEnvelopeXml = soapEnvelopeXml.Replace("{{GLN}}", DrugHeaderobj.GLN);
                    soapEnvelopeXml = soapEnvelopeXml.Replace("{{PatientNationalID}}", DrugHeaderobj.PatientNationalID);
                    soapEnvelopeXml = soapEnvelopeXml.Replace("{{PrescriptionID}}", DrugHeaderobj.PrescriptionID);
                }
                    soapEnvelopeXml = soapEnvelopeXml.Replace("{{BillDate}}", DrugHeaderobj.PrescriptionDate.ToString("yyyy-MM-dd"));


                soapEnvelopeXml = soapEnvelopeXml.Replace("{{Product}}", TmpProductTemplate);

                string action = "POST";

                response_Content = await DTTSIntServiceApi.CallWebService(DTTSSettingObj.URL, ServiceUrl, action, DTTSSettingObj.Account, DTTSSettingObj.Password, soapEnvelopeXml);
                if (string.IsNullOrEmpty(response_Content))
                {
                    // On failure, the full envelope is logged together with the path, for tracing
                    // the rejected request.
                    DTTSIntServiceSql._logger.LogError("DTTSIntService : error in api  body" + soapEnvelopeXml);
                    DTTSIntServiceSql._logger.LogError("DTTSIntService : error in api  " + ServiceUrl);
                }
                else
                {
                    DTTSIntServiceSql._logger.LogInformation("DTTSIntService : success Response_Content" + response_Content);
                }
               
               
            }
            catch (Exception e)
            {
                DTTSIntServiceSql._logger.LogError("DTTSIntService : " + ServiceUrl + e.Message);
                return "";
            }
            return response_Content;
        }




    }
}
