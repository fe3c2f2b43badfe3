using ClassLibrary;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace WindowsServiceTest
{
    public class Apis
    {

        /// <summary>
        /// Returns the raw response body on success. Returns an empty string for a null
        /// UserInfoobj, a non-success status or any exception.
        /// </summary>
        public async Task<string> ApiAuth(ILogger _logger, UserInfoDTO UserInfoobj)
        {
            string httpResponseContent = "";
            try
            {
                Authentication authentication = new Authentication();
                authentication.userName = "<API_USERNAME>";
                authentication.password = "<API_PASSWORD>";
                authentication.periodType = 2;
                authentication.period = 5;

                if (UserInfoobj != null)
                {
                    // BaseUrl is used exactly as stored. An empty SettingInfoList throws here, and
                    // the outer catch logs it.
                    var url1 = UserInfoobj.SettingInfoList[0].FormInfo.BaseUrl + "/api/User/apiAuth";

                    using (var clientManager = new HttpClient())
                    {
                        // A fresh HttpClient is created and disposed per call, and "Connection:
                        // close" stops the server keeping the connection open.
                        clientManager.DefaultRequestHeaders.ConnectionClose = true;
                        clientManager.Timeout = TimeSpan.FromMinutes(90);

                        var content = new StringContent(JsonConvert.SerializeObject(authentication).ToString(), Encoding.UTF8, "application/json");
                        try
                        {
                            var response = await clientManager.PostAsync(url1, content);
                            // The body is read before the status check so the failure branch can
                            // log it.
                            string httpContent = await response.Content.ReadAsStringAsync();

                            if (response.IsSuccessStatusCode)
                            {
                                httpResponseContent = await response.Content.ReadAsStringAsync();
                            }
                            else
                            {
                                _logger.LogError("ApiAuth  Content  " + httpContent.ToString(), Array.Empty<object>());
                            }
                        }
                        catch (Exception ex)
                        {
                            // Failures of the request itself, including the 90-minute timeout, go
                            // to the console rather than to _logger.
                            Console.WriteLine("ApiAuth PostAsync An error occurred: " + ex.Message);
                            Console.WriteLine(ex.StackTrace);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("ApiAuth ERROR" + ex.Message, Array.Empty<object>());
            }
            return httpResponseContent;
        }

        /// <summary>
        /// An empty Body sends a GET; any other Body is POSTed as JSON. A POST returns the response
        /// body whether or not the status is a success, so callers cannot tell the two apart from
        /// the result.
        /// </summary>
        public async Task<string> ApiRequest(ILogger _logger, string Domain, string Token, string Body, int RequestType)
        {
            // Stays "" if an exception is thrown before any response body is assigned.
            dynamic JsonData = "";
            try
            {
                using (var Client = new HttpClient())
                {
                    // Domain must be an absolute URI. Otherwise the Uri constructor throws, and
                    // the method returns "".
                    Client.BaseAddress = new Uri(Domain);
                    Client.Timeout = TimeSpan.FromMinutes(30);

                    var contentPost = new StringContent(Body, Encoding.UTF8, "application/json");
                    Client.DefaultRequestHeaders.Add("Authorization", "Bearer " + Token);
                    Client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue() { NoCache = true };

                    if (Body == "")
                    {

                        // GetStringAsync throws on a non-success status, so a failed GET ends in
                        // the catch and yields "". A failed POST returns its error body instead.
                        JsonData = await Client.GetStringAsync(Domain);
                        return JsonData;

                    }
                    else
                    {
                        var response = await Client.PostAsync(Domain, contentPost);
                        if (response.IsSuccessStatusCode)
                        {
                            JsonData = await response.Content.ReadAsStringAsync();
                            return JsonData;

                        }
                        else
                        {
                            JsonData = await response.Content.ReadAsStringAsync();
                            _logger.LogError($"{response.StatusCode}" + "API not OK response    " + response.Content?.ToString(), Array.Empty<object>());
                            return JsonData;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("error Domain" + ex.Message, Array.Empty<object>());
            }
            return JsonData;

        }

        /// <summary>
        /// Never returns null. Every path returns either the deserialized Subscribe or a freshly
        /// constructed one.
        /// </summary>
        public async Task<Subscribe> GetSubscribeFromManager(ILogger _logger, JsonSettingInfo JsonSettingInfo,string Token)
        {
            Guid guid = Guid.Empty;
            string ter1 = "";
            var ResponseSubscribe = new Subscribe();
            try
            {
                Subscribe _subscribe = new();


                string url = JsonSettingInfo.FormInfo.BaseUrl + "/api/Subscription/GetSubApplication"; 

                var contentBody = JsonConvert.SerializeObject(new SubscribeParams()
                {
                    AppId = Guid.Parse("f1d142e8-e9b7-41e7-43a9-08d693e759b3"),
                    SubscriptionName = JsonSettingInfo.FormInfo.CompanyName,
                    SubscriptionId = Guid.Empty,
                    SubscriptionDomainName = ""
                });
                int Posttype = 1;

                ter1 = await ApiRequest(_logger, url, Token, contentBody, Posttype);
                // "" comes back from ApiRequest only after an exception there. In that case the
                // default Subscribe is returned.
                if (ter1 != "")
                {
                    ResponseSubscribe = JsonConvert.DeserializeObject<Subscribe>(ter1);
                    // A JSON body of "null" deserializes to null, so a new Subscribe is returned
                    // in its place.
                    if (ResponseSubscribe == null)
                    {
                        return _subscribe;
                    }
                    else
                    {
                        if (ResponseSubscribe.IsActive.GetValueOrDefault())
                        {
                            if (ResponseSubscribe.OId == null)
                            {
                                _subscribe.OId = new() { 1006 };
                            }
                        }
                        else
                        {
                            _subscribe.OId = new();
                        }
                    }
                }
                return ResponseSubscribe;
            }
            catch (Exception ex)
            {
                _logger.LogError("error GetSubApplication :" + ex.Message, Array.Empty<object>());
                return ResponseSubscribe;
            }
        }
        /// <summary>
        /// Folds the returned subscriptions into one Subscribe. Each active item with a recognised
        /// ApplicationsId adds its code to OId. Inactive items and unknown ids add nothing.
        /// </summary>
        public async Task<Subscribe> GetSubscriptionsByName(ILogger _logger, JsonSettingInfo JsonSettingInfo, double AppVersion, string Token)
        {
            List<Subscribe> lstSubscribeobj = new();
            Subscribe Subscribeobj = new();

            try
            {
                string url = JsonSettingInfo.FormInfo.BaseUrl + "/api/GateWay/GetSubscriptionsForElbeviaIntegration/";
                url += JsonSettingInfo.FormInfo.CompanyName;
                // AppVersion is formatted with the current culture. For example, 1.5 is sent as
                // "1,5" where the comma is the decimal separator.
                url = url + "?Version=" + AppVersion.ToString();
                _logger.LogInformation("GetSubscriptionsByName  start  " + url, Array.Empty<object>());

                using (var clientManager = new HttpClient())
                {
                    clientManager.Timeout = TimeSpan.FromMinutes(30);

                    clientManager.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Token);
                    var response = await clientManager.GetAsync(url);
                    if (response.IsSuccessStatusCode)
                    {
                        var httpContent = await response.Content.ReadAsStringAsync();
                        // A body of "null" makes the list null. The foreach then throws, and the
                        // error is logged.
                        lstSubscribeobj = JsonConvert.DeserializeObject<List<Subscribe>>(httpContent);
                        foreach (var item in lstSubscribeobj)
                        {
                            // Set for every item, active or not, so the last item's minorVersion
                            // wins.
                            Subscribeobj.minorVersion = item.minorVersion;
                            if (item.IsActive.GetValueOrDefault())
                            {
                                if (item.ApplicationsId == Guid.Parse("d99b81ec-b37c-49fc-92b6-264c157623c8"))
                                {
                                    // A null userCount throws here. The catch then returns the
                                    // object as filled so far.
                                    Subscribeobj.userCount = new(item.userCount.Value);
                                    Subscribeobj.email = item.email;
                                    // Codes are not de-duplicated. Two active items with the same
                                    // id add the same code twice.
                                    Subscribeobj.OId.Add(1002);
                                }
                                else if (item.ApplicationsId == Guid.Parse("c5209850-50fd-42a7-a784-5fb97da04324"))
                                {
                                    Subscribeobj.OId.Add(1006);
                                }
                                else if (item.ApplicationsId == Guid.Parse("aba7dcf9-771c-446f-86a3-c94074cdb7aa"))
                                {
                                    Subscribeobj.OId.Add(1007);
                                    Subscribeobj.clientId = item.clientId;
                                    Subscribeobj.secretKey = item.secretKey;
                                    Subscribeobj.callBackUrl = item.callBackUrl;
                                }
                                else if (item.ApplicationsId == Guid.Parse("b1162c80-ccd2-4ada-874e-7ff80b16b7e5"))
                                {
                                    Subscribeobj.OId.Add(1008);
                                }
                                else if (item.ApplicationsId == Guid.Parse("f1d142e8-e9b7-41e7-43a9-08d693e759b7"))
                                {
                                    Subscribeobj.OId.Add(1001);
                                }
                                else if (item.ApplicationsId == Guid.Parse("f1d142e8-e9b7-41e7-43a9-08d693e759b3"))
                                {
                                    // At most one of 1005 and 1004 is copied, and 1005 takes
                                    // precedence. A null item.OId throws.
                                    if (item.OId.Contains(1005))
                                        Subscribeobj.OId.Add(1005);
                                    else if (item.OId.Contains(1004))
                                        Subscribeobj.OId.Add(1004);
                                }
                                else if (item.ApplicationsId == Guid.Parse("c44b81ec-b37c-49fc-92b6-472c177623a9"))
                                {
                                    Subscribeobj.OId.Add(1009);
                                }
                            }
                        }
                    }
                    else
                    {
                        _logger.LogError("GetSubscriptionsByName   " + response.ReasonPhrase, Array.Empty<object>());
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("GetSubscriptionsByName api error " + ex.Message, Array.Empty<object>());
            }
            return Subscribeobj;
        }

    }
}
