/*
 * Runs one export pass of the bill sync under a process-wide lock and records the outcome in a
 * history file. SyrianServiceIntSync loads the previous sync-time info from the file, calls
 * CallPack, then writes the success flag or the failed flag back. CallPack opens a connection per
 * configured database, hands it to SyrianIntServiceQuery through its static field, and runs a
 * fresh SyrianIntServiceApi against it.
 */
using ClassLibrary;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using ServiceSetting;
using SyrianIntClassLibrary_Stage1;
using System;
using System.Data.SqlClient;
using System.Threading;
using System.Threading.Tasks;

namespace SyrianIntService_Stage1
{
    public static class SyrianIntServiceSync_Stage1
    {
        private static int ExportFlag = 0;
        private static RegKey regKeyobj = new RegKey();

        private static SynchTimeInfo SynchTimeInfoObj = new SynchTimeInfo();

        private static string JsonData = "";

        /// <summary>
        /// Count of one, so only one sync pass runs at a time; a second caller waits in WaitAsync
        /// until Release.
        /// </summary>
        public static SemaphoreSlim _Syrian_Stage1_lock = new SemaphoreSlim(1);
        public static string connectionString = "";


        public static SqlConnection Syrianinstance_Connection = null;




        public static async Task<bool> SyrianServiceIntSync(string SyrianHistoryFilePath, ILogger _logger, JsonSettingInfo JsonSettingInfo)
        {
            bool SyrianResult = false;

            try
            {
                // Everything after this is inside the try, and both the normal path and the catch
                // release the lock once.
                await (_Syrian_Stage1_lock.WaitAsync());

                if (System.IO.File.Exists(SyrianHistoryFilePath))
                {
                    JsonData = RegKey.ReadFile(_logger, SyrianHistoryFilePath);

                    if (!string.IsNullOrEmpty(JsonData))
                    {
                        // Only JSON that contains SuccessExportLastRunTime is deserialized; a
                        // missing, empty or other file starts from a new SynchTimeInfo.
                        if (JsonData.Contains("SuccessExportLastRunTime"))
                        {
                            SynchTimeInfoObj = JsonConvert.DeserializeObject<SynchTimeInfo>(JsonData);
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

                // ExportFlag stays 0 here and is both passed to CallPack and written as the
                // success flag.
                SyrianResult = await CallPack(_logger, ExportFlag, JsonSettingInfo);

                if (SyrianResult)
                {
                    regKeyobj.Write(_logger, ExportFlag, SyrianHistoryFilePath, SynchTimeInfoObj);
                }
                else
                {
                    // Any false result from CallPack is recorded with the failed flag, keeping the
                    // same time info object.
                    regKeyobj.Write(_logger, (int)SynchTypeEnum.Faild, SyrianHistoryFilePath, SynchTimeInfoObj);
                }
                _logger.LogInformation("SyrianIntService_Stage1 : end Syrian export");
            }
            catch (Exception ex)
            {
                regKeyobj.Write(_logger, (int)SynchTypeEnum.Faild, SyrianHistoryFilePath, SynchTimeInfoObj);

                _logger.LogError("SyrianIntService_Stage1 : " + ex.Message);
                _Syrian_Stage1_lock.Release();

                return false;
            }
            _Syrian_Stage1_lock.Release();
            return SyrianResult;
        }
        public static async Task<bool> CallPack(ILogger _logger, int SyncFlag, JsonSettingInfo JsonSettingInfo)
        {
            try
            {
                // With no database list, the single DbSql name becomes the only entry, and the
                // list is created when it is null.
                if (JsonSettingInfo.FormInfo.DatabaseList == null || JsonSettingInfo.FormInfo.DatabaseList.Count == 0)
                {
                    Database DbDatabase = new Database();
                    DbDatabase.DatabaseName = JsonSettingInfo.FormInfo.DbSql;
                    JsonSettingInfo.FormInfo.DatabaseList ??= new();
                    JsonSettingInfo.FormInfo.DatabaseList.Add(DbDatabase);
                }
                foreach (var DBitem in JsonSettingInfo.FormInfo.DatabaseList)
                {
                    string Decryptpass = Cryptography.DecryptCipherTextToPlainText(JsonSettingInfo.FormInfo.Password, _logger);
                    string IntSecurity = "false";
                    // The two branches build the same string except for the Integrated Security
                    // value.
                    if (JsonSettingInfo.FormInfo.ConnectionType == true)
                    {
                        IntSecurity = "true";
                        connectionString = "Data Source=" + JsonSettingInfo.FormInfo.Servername + ";Initial Catalog=" + DBitem.DatabaseName + ";Integrated Security=" + IntSecurity + ";Persist Security Info=false;User ID=" + JsonSettingInfo.FormInfo.Username + ";Password= '" + Decryptpass + "' ;Max Pool Size = 80;Packet Size=4096; Connect Timeout=10; MultipleActiveResultSets=True;";
                    }
                    else
                    {
                        connectionString = "Data Source=" + JsonSettingInfo.FormInfo.Servername + ";Initial Catalog=" + DBitem.DatabaseName + ";Integrated Security=" + IntSecurity + ";Persist Security Info=false;User ID=" + JsonSettingInfo.FormInfo.Username + ";Password= '" + Decryptpass + "' ;Max Pool Size = 80;Packet Size=4096; Connect Timeout=10; MultipleActiveResultSets=True;";
                    }

                    Syrianinstance_Connection = new SqlConnection(connectionString);
                    Syrianinstance_Connection.Open();
                    // Every query in the pass uses this static connection, so it must be open
                    // before the API object starts and must stay open until the pass ends.
                    SyrianIntServiceQuery.connection = Syrianinstance_Connection;

                    // The bool result is not checked, so a failed login or bill error does not
                    // change what CallPack returns.
                    await new SyrianIntServiceApi() { JsonSettingInfo = JsonSettingInfo, _logger = _logger }.SendAllBillNotSync(_logger);
                    _logger.LogInformation("SyrianIntService_Stage1 : callback finish ");

                    Syrianinstance_Connection.Close();
                }

                // True once every database has been processed without an exception; an exception
                // in one database stops the loop and closes the open connection.
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogError("SyrianIntService_Stage1 : syrian callback" + ex.Message);
                Syrianinstance_Connection?.Close();
                return false;
            }
        }

    }

}
