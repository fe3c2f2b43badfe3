/*
 * Supplies default values for the settings. It finds a free loopback port and builds a UserInfoDTO
 * whose credential fields are stored encrypted, with fifteen empty setting slots. It also has a
 * helper that reads a whole file into a string.
 */
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Net.Sockets;
using System.Net;

namespace ClassLibrary
{
    public class DefaultjsonVal
    {
        public static int GetRandomUnusedPort()
        {
            // Port 0 lets the operating system pick a free port; stopping the listener releases
            // it, so the number is known to be free only at the time of the call.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
        public UserInfoDTO DefaultjsonValue(ILogger _logger)
        {
            UserInfoDTO UserInfoobj = new();
            {
                // Encrypts in place whatever default values the new UserInfoDTO already holds, so
                // these fields carry cipher text rather than plain text.
                UserInfoobj.Authentication.userName = Cryptography.EncryptPlainTextToCipherText(UserInfoobj.Authentication.userName, _logger);
                UserInfoobj.Authentication.password = Cryptography.EncryptPlainTextToCipherText(UserInfoobj.Authentication.password, _logger);

                UserInfoobj.SallaOAuth2.client_id = Cryptography.EncryptPlainTextToCipherText(UserInfoobj.SallaOAuth2.client_id, _logger);
                UserInfoobj.SallaOAuth2.client_secret = Cryptography.EncryptPlainTextToCipherText(UserInfoobj.SallaOAuth2.client_secret, _logger);
                UserInfoobj.SallaOAuth2.redirectUri = "http://localhost:8081/";

                try
                {
                    // Fifteen empty JsonSettingInfo entries are added; only entry 0 gets an
                    // encrypted BaseUrl.
                    for (int i = 0; i < 15; i++)
                    {
                        UserInfoobj.SettingInfoList.Add(new JsonSettingInfo());
                    }
                    var data1 = "https://appmanager.example";
                    
                    UserInfoobj.SettingInfoList[0].FormInfo.BaseUrl = Cryptography.EncryptPlainTextToCipherText(data1, _logger);
                }
                catch (Exception ex)
                {
                    throw  ex;
                }
            }
            return UserInfoobj;
        }

        public string ReadFile(ILogger _logger, string FilePath)
        {
            string strdata = "";
            try
            {
                using (StreamReader streamReader = new(FilePath))
                {
                    strdata = streamReader.ReadToEnd();
                    streamReader.Close();
                }
            }
            catch (Exception e)
            {
                // Errors are logged with the path and an empty string is returned, so to the
                // caller an empty file and a failed read look the same.
                _logger.LogError("ReadFile error :" + FilePath + "   " + e.Message, Array.Empty<object>());
            }
            return strdata;
        }
    }
}
