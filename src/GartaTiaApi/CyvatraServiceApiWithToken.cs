/*
 * Wraps calls to a data service and to a separate authentication endpoint. GetToken posts company,
 * user name and password as a form and returns the token from the JSON reply, or an empty string
 * on any failure. Nothing here assigns the public Token field, so a caller has to set it,
 * typically from GetToken's result, before the data calls. Both data calls pass Token to the
 * shared Apis helper and deserialize the reply into a RequestResult. CyvatraToDaldatra sends no
 * body, while DaldatraToCyvatra forwards a string supplied by the caller. Both return a default
 * RequestResult when anything throws.
 */
using Microsoft.Extensions.Logging;
using CYVATRAIntegration.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security;
using System.Threading.Tasks;
using WindowsServiceTest;
using CYVATRAIntegration.ViewModels;

namespace GartaTiaApi
{
    public class CyvatraServiceApi
    {
        string BaseURL = "https://localhost:56086/api/data";
        string BaseTokenURL = "https://cyvatra-dev-api.example";

        /// <summary>
        /// Starts empty, so until it is assigned both data calls hand ApiRequest an empty token.
        /// </summary>
        public string Token = "";

        public static Apis api1 = new Apis();


        public async Task<RequestResult> CyvatraToDaldatra(ILogger _logger)
        {
            var url = BaseURL + "/CyvatraToDaldatra";
            RequestResult RequestResultobj = new RequestResult();

            try
            {
                var Flag = 0; 
                // Flag 0 and an empty body string are passed here, unlike the Flag 1 and body used
                // by DaldatraToCyvatra.
                var respCust = await api1.ApiRequest(_logger, url, Token, "", Flag);
                RequestResultobj = JsonConvert.DeserializeObject<RequestResult>(respCust);
            }
            catch (Exception ex)
            {
                _logger.LogError("CYVATRAServiceApi : CyvatraToDaldatra " + ex.Message);
            }
            return RequestResultobj;
        }
        public async Task<RequestResult> DaldatraToCyvatra(string str_DaldatraToCyvatra, ILogger _logger)
        {
            var url = BaseURL + "/DaldatraToCyvatra";
            RequestResult response= new RequestResult();

            try
            {
                var Flag = 1;
                // The caller's string is passed through as is, with Flag 1; it is not serialized
                // or checked here.
                var respString = await api1.ApiRequest(_logger, url, Token, str_DaldatraToCyvatra, Flag);

                response = JsonConvert.DeserializeObject<RequestResult>(respString);

            }
            catch (Exception ex)
            {
                _logger.LogError("DaldatraToCyvatra " + ex.Message);
                return response;
            }
            return response;
        }

        public async Task<string> GetToken(UserAuthenticate UserAuthenticateObj, ILogger _logger)
        {
            string authenicateToken = "";

            UserAuthenticationResponse response = new UserAuthenticationResponse();
            try
            {
                string url = BaseTokenURL + "/api/User/authenticate/";

                using (var clientManager = new HttpClient())
                {
                    var httpContent = new FormUrlEncodedContent(new List<KeyValuePair<string, string>>());
                    httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
                    httpContent.Headers.ContentType.CharSet = "UTF-8";
                    // Turns off the Expect: 100-continue handshake, so the form body is sent with
                    // the first request.
                    clientManager.DefaultRequestHeaders.ExpectContinue = false;

                    var values = new Dictionary<string, string>
                    {
                        { "company", UserAuthenticateObj.company},
                        { "username", UserAuthenticateObj.UserName},
                        { "password", UserAuthenticateObj.Password}
                    };
                    // Result waits for the POST synchronously. A failure therefore surfaces
                    // wrapped in an AggregateException, and its message is what the catch logs.
                    var httpResponse = clientManager.PostAsync(url, new FormUrlEncodedContent(values)).Result;

                    if (httpResponse.IsSuccessStatusCode)
                    {
                        var getTokenresponse = await httpResponse.Content.ReadAsStringAsync();

                        response = JsonConvert.DeserializeObject<UserAuthenticationResponse>(getTokenresponse);
                        // If the body is the JSON literal null, response becomes null and reading
                        // Token throws. Control then reaches the catch, which returns an empty
                        // string.
                        authenicateToken = response.Token;
                    }
                    else
                    {
                        // On a non-success status only a log entry is written, and the empty
                        // authenicateToken is returned.
                        _logger.LogError("CYVATRAServiceApi : /User/authenticate/ " + httpResponse.StatusCode.ToString() + " " + httpResponse.Content);

                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("CYVATRAServiceApi : /User/authenticate/  error\u00A0 " + ex.Message);
                // Any exception, including one from the blocking POST or from parsing, yields an
                // empty string, never null.
                return "";
            }
            return authenicateToken;
        }
        
    }
}
