/*
 * Sends bills to the remote tax service and logs in to obtain the bearer token those sends need.
 * `LoginOnSyrianTaxSys` returns a token, and the caller stores it in the static `token` field.
 * `SendBillApi` then reads that field, together with the static `companyInformation` URL, on every
 * POST. Both methods report failures through the static `_logger`, so the caller must set the
 * logger, the company information and the token before `SendBillApi` is called.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace SyrianIntService_Stage2
{
    public class SyrianIntServiceApi_Stage2
    {
        /// <summary>
        /// Shared static state, assigned from outside this class before either method runs;
        /// `companyInformation.Url` is the base address for every request.
        /// </summary>
        public static ILogger _logger;
        public static string token = "";
        public static SyrianIntClassLibrary_Stage2.CompanyInformation companyInformation = new SyrianIntClassLibrary_Stage2.CompanyInformation();

        /// <summary>
        /// Posts one bill as JSON and returns the deserialized response marked with `IsOK` and the
        /// send time. It returns null on a non-success status or on any exception.
        /// </summary>
        public static async Task<SyrianIntClassLibrary_Stage2.BillResponse> SendBillApi(SyrianIntClassLibrary_Stage2.BillRequest BillRequestObj)
        {
            string Domain = "";
            var path = "";
            SyrianIntClassLibrary_Stage2.BillResponse BillResponseObj = null;
            try
            {
                // The endpoint depends on `BBillType`: 5 goes to the returned-bill endpoint, 2 to
                // the expense endpoint, and any other value, for example 1, to the plain add-bill
                // endpoint.
                if (BillRequestObj.BBillType == 5)
                {
                    path = "/api/Bill/AddReturnedBill";
                }
                else if (BillRequestObj.BBillType == 2)
                {
                    path = "/api/Expenses/AddExpense";
                }
                else
                {
                    path = "/api/Bill/AddBill";
                }
                Domain = companyInformation.Url + path;
                // Sets a process-wide callback that accepts a server certificate only when there
                // are no SSL policy errors.
                ServicePointManager.ServerCertificateValidationCallback =
                                                   new RemoteCertificateValidationCallback(
                                                          (sender, certificate, chain, errors) =>
                                                          errors == SslPolicyErrors.None
                                                );

                using (var clientManager = new HttpClient())
                {
                    var content = new StringContent(JsonConvert.SerializeObject(BillRequestObj), Encoding.UTF8, "application/json");
                    // Uses the static token as it stands; an empty token still sends the header.
                    clientManager.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    // A fresh client is built per call, so this 30-minute timeout applies to this
                    // single request.
                    clientManager.Timeout = TimeSpan.FromMinutes(30);
                    HttpResponseMessage response = await clientManager.PostAsync(Domain, content);
                    var responseString = "";
                    if (response != null)
                    {
                        responseString = await response.Content.ReadAsStringAsync();
                        // Only on a success status is the body deserialized. `IsOK` and `SendDate`
                        // are set locally here rather than read from the server.
                        if (response.IsSuccessStatusCode)
                        {
                            BillResponseObj = JsonConvert.DeserializeObject<SyrianIntClassLibrary_Stage2.BillResponse>(responseString);
                            BillResponseObj.IsOK = true;
                            BillResponseObj.SendDate = DateTime.Now;
                        }
                        else
                        {
                            // Logs the status flag, bill ID, URL and raw body run together with no
                            // separators; `BillResponseObj` stays null.
                            _logger.LogError($"SyrianIntServiceApi_Stage2 : Syrian api error  bill : {response.IsSuccessStatusCode.ToString() + BillRequestObj.ID.ToString() + Domain + responseString}");
                        }
                    }
                    else
                    {
                        _logger.LogError($"SyrianIntServiceApi_Stage2 : Syrian api error  bill : response = null");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError($"SyrianIntServiceApi_Stage2 : Syrian error Syrian api {Domain}{ex.Message}");
                // Any exception, including a failed deserialization, ends here, and whatever
                // `BillResponseObj` held at that point is returned.
                return BillResponseObj;
            }
            return BillResponseObj;
        }
        /// <summary>
        /// Posts the login details and returns the token taken from a successful response. It
        /// returns an empty string on a failed status, when `succeed` is false, or on an exception.
        /// </summary>
        public static async Task<string> LoginOnSyrianTaxSys(SyrianIntClassLibrary_Stage2.LoginInfo loginInfo)
        {
            // This local variable shadows the static `token` field, so the field itself is never
            // changed here.
            var token = "";
            // The two literals join into a single path segment ending in
            // "AccountingSoftwarelogin".
            var Domain = companyInformation.Url + "/Taxapi/api/account/AccountingSoftware" + "login";
            try
            {
                using (var clientManager = new HttpClient())
                {
                    ServicePointManager.ServerCertificateValidationCallback =
                                                       new RemoteCertificateValidationCallback(
                                                              (sender, certificate, chain, errors) =>
                                                              errors == SslPolicyErrors.None
                                                    );

                    var content = new StringContent(JsonConvert.SerializeObject(loginInfo), Encoding.UTF8, "application/json");
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    clientManager.Timeout = TimeSpan.FromMinutes(30);
                    HttpResponseMessage response = await clientManager.PostAsync(Domain, content);
                    if (response.IsSuccessStatusCode)
                    {
                        var loginRespons = JsonConvert.DeserializeObject<SyrianIntClassLibrary_Stage2.LoginRespons>(await response.Content.ReadAsStringAsync());
                        if (loginRespons.succeed)
                        {
                            token = loginRespons.data.token;
                            // Drops the first seven characters of the returned token; a token
                            // shorter than seven characters throws and the method returns "".
                            token = token.Substring(7);
                        }
                        else
                        {
                            _logger.LogError($"SyrianIntServiceApi_Stage2 : Syrian api error {Domain}{loginRespons.message}");
                        }
                    }
                    else
                    {
                        _logger.LogError($"SyrianIntServiceApi_Stage2 : Syrian api error 2{Domain}{response.ReasonPhrase}");
                    }
                }
                return token;
            }
            catch (Exception ex)
            {
                _logger.LogError($"SyrianIntServiceApi_Stage2 : Syrian api error {Domain}{ex.Message}");
                // An empty string tells the caller that login failed.
                return "";
            }
        }

    }
}
