/*
 * Sends JSON requests over HTTP and returns the raw response text. ApiAuth and
 * GetSubscribeFromManager build a URL from the configured BaseUrl plus a fixed path, serialize a
 * request object and pass both to ApiRequest. ApiRequest picks the Authorization header from
 * AuthorizationType and adds the instance Headers list. Basic credentials come from the two static
 * response models, so their values are shared by every SaudiApi instance and must be filled before
 * a request with AuthorizationType 1 or 2. Failures are logged and turned into empty or partial
 * results instead of exceptions.
 */
using ClassLibrary;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Converter = Newtonsoft.Json.JsonConvert;
using Encoding = System.Text.Encoding;
using StringContent = System.Net.Http.StringContent;

namespace SaudiIntegService
{
    public class SaudiApi
    {
        /// <summary>
        /// Selects the Authorization scheme in ApiRequest: 1 takes Basic credentials from
        /// csidsResponse, 2 from ComplianceResponse, and any other value, including the default 0,
        /// sends a Bearer header with the caller's token.
        /// </summary>
        public int AuthorizationType = 0;

        /// <summary>
        /// Extra name/value pairs added to the request headers on every ApiRequest call from this
        /// instance.
        /// </summary>
        public List<Tuple<string, string>> Headers = new List<Tuple<string, string>>();

        /// <summary>
        /// Static, so one value is seen by all instances; ApiRequest reads its binarySecurityToken
        /// and secret when AuthorizationType is 2.
        /// </summary>
        public static EinvoiceService.ViewsDataModel.ComplianceResponseViewDataModel ComplianceResponse = new EinvoiceService.ViewsDataModel.ComplianceResponseViewDataModel();
        public static EinvoiceService.ViewsDataModel.ComplianceResponseViewDataModel csidsResponse = new EinvoiceService.ViewsDataModel.ComplianceResponseViewDataModel();
        /// <summary>
        /// Posts the serialized Authentication object to /api/User/apiAuth under the BaseUrl of the
        /// first settings entry, with an empty bearer token. Returns the response body, or an empty
        /// string when an exception is logged, for example when SettingInfoList is empty.
        /// </summary>
        public async Task<string> ApiAuth(ILogger _logger, UserInfoDTO UserInfoobj)
        {
            var response = "";
            try
            {
                var JsonAuthObj = Converter.SerializeObject(UserInfoobj.Authentication);
                var Domain = UserInfoobj.SettingInfoList[0].FormInfo.BaseUrl + "/api/User/apiAuth";
                var Token = "";
                response = await ApiRequest(_logger, Domain, Token, JsonAuthObj);
            }
            catch (Exception ex)
            {
                _logger.LogError("SaudiApi : ApiAuth" + ex.Message);
            }
            return response;
        }

        /// <summary>
        /// Posts the company name as SubscriptionName to GetSubApplication and deserializes the
        /// reply. An empty reply or a JSON error returns a default Subscribe, and a null
        /// deserialization result returns the fresh local Subscribe. Otherwise the deserialized
        /// object itself is returned, whatever IsActive and OId hold.
        /// </summary>
        public async Task<Subscribe> GetSubscribeFromManager(ILogger _logger, JsonSettingInfo JsonSettingInfo, string Token)
        {
            var httpResponseContent = "";
            var ResponseSubscribe = new Subscribe();
            try
            {
                var _subscribe = new Subscribe();
                var Domain = JsonSettingInfo.FormInfo.BaseUrl + "/api/Subscription/GetSubApplication";
                var JsonData = Converter.SerializeObject(new SubscribeParams() { AppId = Guid.Parse("00000000-0000-0000-0000-000000000000"), SubscriptionName = JsonSettingInfo.FormInfo.CompanyName, SubscriptionId = Guid.Empty, SubscriptionDomainName = "" });
                httpResponseContent = await ApiRequest(_logger, Domain, Token, JsonData);
                if (httpResponseContent != "")
                {
                    ResponseSubscribe = Converter.DeserializeObject<Subscribe>(httpResponseContent);
                    if (ResponseSubscribe != null)
                    {
                        // IsActive.Value throws if IsActive is null; the catch logs it and the
                        // deserialized object is still returned.
                        if (ResponseSubscribe.IsActive.Value)
                        {
                            if (ResponseSubscribe.OId == null)
                            {
                                _subscribe.OId = new List<int>() { 1006 };
                                return ResponseSubscribe;
                            }
                        }
                        else
                            _subscribe.OId = new List<int>();
                    }
                    else
                        return _subscribe;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("SaudiApi : GetSubscribeFromManager" + ex.Message);
            }
            return ResponseSubscribe;
        }

        public async Task<string> ApiRequest(ILogger _logger, string Domain, string Token, string Body)
        {
            // Starts as an empty string, which is what the caller gets back when an exception is
            // caught.
            dynamic JsonData = "";
            try
            {
                // A new HttpClient is created for each call and disposed at the end of the using
                // block; the 30-minute timeout covers the whole request.
                using (var Client = new HttpClient())
                {
                    Client.BaseAddress = new Uri(Domain);
                    Client.Timeout = TimeSpan.FromMinutes(30);
                    var JsonQuery = new StringContent(Body, Encoding.UTF8, "application/json");

                    if (AuthorizationType == 1 || AuthorizationType == 2)
                    {
                        var BinaryToken = "";
                        var Secret = "";

                        if (AuthorizationType == 1)
                        {
                            BinaryToken = csidsResponse.binarySecurityToken;
                            Secret = csidsResponse.secret;
                        }
                        else
                        {
                            BinaryToken = ComplianceResponse.binarySecurityToken;
                            Secret = ComplianceResponse.secret;
                        }
                        // Basic credentials are the Base64 of token:secret; for example, token abc
                        // and secret xyz encode the bytes of abc:xyz using the platform default
                        // encoding.
                        var BasicToken = BinaryToken + ":" + Secret;
                        BasicToken = Convert.ToBase64String(Encoding.Default.GetBytes(BasicToken));
                        Client.DefaultRequestHeaders.Add("Authorization", "Basic " + BasicToken);
                    }
                    else
                    {
                        Client.DefaultRequestHeaders.Add("Authorization", "Bearer " + Token);
                    }

                    foreach (var header in Headers)
                    {
                        Client.DefaultRequestHeaders.Add(header.Item1, header.Item2);
                    }
                    Client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue { NoCache = true };

                    // An empty body switches to GET; GetStringAsync throws on a non-success
                    // status, so that case ends in the catch and returns an empty string.
                    if (Body == "")
                    {
                        JsonData = await Client.GetStringAsync(Domain);
                        return JsonData;
                    }
                    var response = await Client.PostAsync(Domain, JsonQuery);
                    if (response.IsSuccessStatusCode)
                    {
                        JsonData = await response.Content.ReadAsStringAsync();
                        return JsonData;
                    }
                    else
                    {
                        // On a non-success status the body is still read and, after logging,
                        // returned, so the caller receives the error reply text.
                        JsonData = await response.Content.ReadAsStringAsync();
                        _logger.LogError("SaudiApi : " + response.StatusCode.ToString() + "API not OK response    " + response.Content?.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("SaudiApi : " + Domain + ex.Message);
            }
            return JsonData;
        }
    }
}
