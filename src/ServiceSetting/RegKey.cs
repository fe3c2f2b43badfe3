/*
 * Persists settings as JSON files. CreateFile writes a default settings file, ReadJsonInfo loads
 * it back and decrypts the credential fields that are stored in cipher form, and SaveUserInfo
 * writes a settings object out unchanged. Write stamps a sync time on a SynchTimeInfo and saves
 * it. ReadFile returns a file's raw text. The jsonfile field only holds the last serialized text
 * from Write or SaveUserInfo.
 */
using System;
using System.IO;
using ClassLibrary;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ServiceSetting
{
    public class RegKey
    {
        private string jsonfile;

        /// <summary>
        /// Builds the defaults through DefaultjsonVal and overwrites any file already at the path.
        /// Failures are rethrown to the caller.
        /// </summary>
        public void CreateFile(string SettingFilePath, ILogger _logger)
        {

            try
            {
                string json = JsonConvert.SerializeObject(new DefaultjsonVal().DefaultjsonValue(_logger), Formatting.Indented);
                File.WriteAllText(SettingFilePath, json);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Every field that is checked is decrypted only when non-empty, so an empty string stays
        /// empty instead of going to Cryptography.
        /// </summary>
        public UserInfoDTO ReadJsonInfo(string SettingFilePath, ILogger _logger)
        {
            UserInfoDTO UserInfoobj = new UserInfoDTO();
            try
            {
                using (StreamReader sr = new StreamReader(SettingFilePath))
                {
                    UserInfoobj = JsonConvert.DeserializeObject<UserInfoDTO>(sr.ReadToEnd());

                    if (UserInfoobj.Authentication.userName != "")
                    {
                        UserInfoobj.Authentication.userName = Cryptography.DecryptCipherTextToPlainText(UserInfoobj.Authentication.userName, _logger);
                    }
                    if (UserInfoobj.Authentication.password != "")
                    {
                        UserInfoobj.Authentication.password = Cryptography.DecryptCipherTextToPlainText(UserInfoobj.Authentication.password, _logger);
                    }

                    // A Salla client id that parses as a Guid is taken as plain text, and its
                    // secret is then left as stored too.
                    if (!Guid.TryParse(UserInfoobj.SallaOAuth2.client_id, out Guid result))
                    {
                        if (UserInfoobj.SallaOAuth2.client_id != "")
                        {
                            UserInfoobj.SallaOAuth2.client_id = Cryptography.DecryptCipherTextToPlainText(UserInfoobj.SallaOAuth2.client_id, _logger);
                        }

                        if (UserInfoobj.SallaOAuth2.client_secret != "")
                        {
                            UserInfoobj.SallaOAuth2.client_secret = Cryptography.DecryptCipherTextToPlainText(UserInfoobj.SallaOAuth2.client_secret, _logger);
                        }
                    }

                    // A Zid client id of exactly four characters leaves both the id and the secret
                    // as stored. Any other length sends both to decryption when non-empty.
                    if (UserInfoobj.ZidOAuth2.client_id.Length != 4)
                    {
                        if (UserInfoobj.ZidOAuth2.client_id != "")
                        {
                            UserInfoobj.ZidOAuth2.client_id = Cryptography.DecryptCipherTextToPlainText(UserInfoobj.ZidOAuth2.client_id, _logger);
                        }

                        if (UserInfoobj.ZidOAuth2.client_secret != "")
                        {
                            UserInfoobj.ZidOAuth2.client_secret = Cryptography.DecryptCipherTextToPlainText(UserInfoobj.ZidOAuth2.client_secret, _logger);
                        }
                    }

                    // Only the first settings entry's BaseUrl is decrypted. An empty
                    // SettingInfoList throws ArgumentOutOfRangeException here.
                    if (UserInfoobj.SettingInfoList[0].FormInfo.BaseUrl != "")
                    {
                        UserInfoobj.SettingInfoList[0].FormInfo.BaseUrl = Cryptography.DecryptCipherTextToPlainText(UserInfoobj.SettingInfoList[0].FormInfo.BaseUrl, _logger);
                    }

                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return UserInfoobj;
        }

        /// <summary>
        /// Returns the whole file as one string. A missing or unreadable file throws to the caller.
        /// </summary>
        public static string ReadFile(string pFilePath)
        {
            string fileContent;
            try
            {
                using (StreamReader sr = new StreamReader(pFilePath))
                {
                    fileContent = sr.ReadToEnd();
                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return fileContent;
        }
        /// <summary>
        /// On failure this overload logs the message and returns an empty string, so an empty file
        /// and a failed read look the same to the caller.
        /// </summary>
        public static string ReadFile(ILogger _logger, string pFilePath)
        {
            string fileContent = "";
            try
            {
                fileContent = ReadFile(pFilePath);
            }
            catch (Exception ex)
            {
                _logger.LogError("RegKey : " + ex.Message);
            }
            return fileContent;
        }

        /// <summary>
        /// The passed object is changed in place. Export and Import set their own success time, and
        /// any other Flag value sets FailedLastRunTime. Times are written at minute precision, so
        /// seconds are dropped, and errors are logged rather than thrown.
        /// </summary>
        public void Write(ILogger _logger, int Flag, string pFilePath, SynchTimeInfo SynchTimeInfoObj)
        {
            try
            {
                if (Flag == (int)SynchTypeEnum.Export)
                {
                    SynchTimeInfoObj.SuccessExportLastRunTime = DateTime.Now;
                }
                else if (Flag == (int)SynchTypeEnum.Import)
                {
                    SynchTimeInfoObj.SuccessImportLastRunTime = DateTime.Now;
                }
                else
                {
                    SynchTimeInfoObj.FailedLastRunTime = DateTime.Now;
                }
                jsonfile = JsonConvert.SerializeObject(SynchTimeInfoObj, Formatting.Indented, new IsoDateTimeConverter { DateTimeFormat = "yyyy-MM-dd HH:mm" });
                File.WriteAllText(pFilePath, jsonfile);
            }
            catch (Exception ex)
            {
                _logger.LogError("RegKey : " + ex.Message);
            }
        }

        /// <summary>
        /// Null properties are left out of the file. Values are written exactly as held, so a file
        /// that is later read through ReadJsonInfo needs its non-empty credential fields already in
        /// encrypted form.
        /// </summary>
        public void SaveUserInfo(UserInfoDTO UserInfoobj, string FilePath)
        {
            try
            {
                jsonfile = JsonConvert.SerializeObject(UserInfoobj, Formatting.Indented,
            new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            });
                System.IO.File.WriteAllText(FilePath, jsonfile);
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
    }
}
