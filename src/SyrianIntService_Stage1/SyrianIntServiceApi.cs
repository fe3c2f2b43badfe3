/*
 * Sends every unsynced bill to the tax system's web API and records each outcome.
 * SendAllBillNotSync loads company settings, logs in for a token, then runs GetAllBillNotSync,
 * which posts each bill through AddBillSyrianTaxSys and writes the integration row when a code
 * comes back. The companyInformation, token and bills fields carry state between these calls on
 * one instance, so SendAllBillNotSync has to run first. Each HTTP call creates its own HttpClient
 * and sends JSON serialized with Newtonsoft. Errors are logged and turned into false or empty
 * results rather than thrown.
 */
using ClassLibrary;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using RestSharp;
using SyrianIntClassLibrary_Stage1;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyrianIntService_Stage1
{
    public class SyrianIntServiceApi
    {

        /// <summary>
        /// Filled by GetAllBillNotSync and updated in place by AddBillSyrianTaxSys, which looks a
        /// bill up here by ID to store the API response on it.
        /// </summary>
        List<BillWithDataRespons> bills = new List<BillWithDataRespons>();

        public JsonSettingInfo JsonSettingInfo = new JsonSettingInfo();

        public LoginInfo loginInfo = new LoginInfo();

        /// <summary>
        /// Set by SendAllBillNotSync from the login call and sent as the Bearer credential on every
        /// AddFullBill request; an empty value means login failed.
        /// </summary>
        public string token = "";

        public string baseUrl = "";

        public CompanyInformation companyInformation = new CompanyInformation();
        public ILogger _logger;

        SyrianIntServiceQuery syrianIntServiceQuery = new SyrianIntServiceQuery();

        public async Task<bool> SendAllBillNotSync(ILogger _logger)
        {
            try
            {
                // Must run before the login because LoginOnSyrianTaxSys and AddBillSyrianTaxSys
                // build their URLs from companyInformation.Url.
                companyInformation = syrianIntServiceQuery.GetCompanyInfo(_logger, JsonSettingInfo);

                loginInfo.userName = companyInformation.Account;
                loginInfo.passWord = companyInformation.Password;
                loginInfo.taxNumber = companyInformation.TaxNum;

                // LoginOnSyrianTaxSys builds its request body from GetLogInfo, so the loginInfo
                // values set above do not feed the request.
                token = await LoginOnSyrianTaxSys(_logger);
                if (token != "")
                {
                    // The returned list is not checked, so this method reports true once login
                    // succeeds, even if single bills fail to post.
                    await GetAllBillNotSync(_logger);
                }
                else
                {
                    _logger.LogError("SyrianIntServiceApi_Stage1 : syrian Error on  Token ,token is empty");
                    return false;
                }

            }
            catch (Exception ex)
            {
                _logger.LogError("SyrianIntServiceApi_Stage1 : syrian SendAllBillNotSync " + ex.Message);
                return false;
            }
            return true;
        }

        public async Task<List<BillWithDataRespons>> GetAllBillNotSync(ILogger _logger)
        {
            try
            {
                // The query also refreshes its own static DateStartSync, so the bill list is
                // limited by the date stored in the company settings.
                bills = syrianIntServiceQuery.GetAllBillNotSync(_logger, JsonSettingInfo);
                for (int i = 0; i < bills.Count; i++)
                {
                    _logger.LogInformation("SyrianIntServiceApi_Stage1 : bill id" + bills[i].Bill.ID.ToString());
                    string res = await AddBillSyrianTaxSys(bills[i]);
                    // A non-empty result is the code the API returned for an accepted bill;
                    // failures have already written a not-synced row inside AddBillSyrianTaxSys,
                    // so only successes get the integration row here.
                    if (res != "")
                    {
                        syrianIntServiceQuery.AddBillIntegration(_logger, bills[i], JsonSettingInfo, companyInformation);
                    }
                }
                return bills;
            }
            catch (Exception ex)
            {
                _logger.LogError("SyrianIntServiceApi_Stage1 : GetAllBillNotSync " + ex.Message);
                return bills;
            }
        }

        public async Task<string> AddBillSyrianTaxSys(BillWithDataRespons billWithDataRespons)
        {
            try
            {
                string url = companyInformation.Url + "/api/Bill/AddFullBill";

                using (var clientManager = new System.Net.Http.HttpClient())
                {
                    var jsonBill = Newtonsoft.Json.JsonConvert.SerializeObject(billWithDataRespons.Bill);

                    var content = new System.Net.Http.StringContent(jsonBill, System.Text.Encoding.UTF8, "application/json");

                    // The token was stored without its first seven characters;
                    // AuthenticationHeaderValue adds the "Bearer" scheme itself.
                    clientManager.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);

                    var result = await clientManager.PostAsync(url, content);

                    // The bill is expected to be in bills, because GetAllBillNotSync passes its
                    // own list items; the lookup is by Bill.ID, so the stored entry is replaced
                    // with the copy that carries the response.
                    int index = bills?.FindIndex(a => a.Bill.ID == billWithDataRespons.Bill.ID) ?? -1;

                    if (result.IsSuccessStatusCode)
                    {
                        string strresult = await result.Content.ReadAsStringAsync();
                        AddBillResult addBillResult = Newtonsoft.Json.JsonConvert.DeserializeObject<AddBillResult>(strresult);


                        // The parsed response is kept on the bill so the query class can read its
                        // code, billDate and randomNumber when it writes rows.
                        billWithDataRespons.DataBill = addBillResult;
                        bills[index] = billWithDataRespons;

                        // Only an accepted bill returns its code; a rejected one is recorded as
                        // not synced and falls through to the empty result.
                        if (addBillResult.succeed)
                        {
                            return addBillResult.data.code.ToString();
                        }
                        else
                        {
                            this.syrianIntServiceQuery.AddBillNotSync(_logger, bills[index], JsonSettingInfo);
                            _logger.LogError("SyrianIntServiceApi_Stage1 : AddBillSyrianTaxSys AddFullBill" + addBillResult.message);
                        }
                    }
                    else
                    {
                        // On an HTTP error status there is no response body to parse, so the
                        // reason phrase is stored as the bill's message before the not-synced row
                        // is written.
                        billWithDataRespons.DataBill.message = result.ReasonPhrase;
                        bills[index] = billWithDataRespons;
                        syrianIntServiceQuery.AddBillNotSync(_logger, bills[index], JsonSettingInfo);
                        _logger.LogError("SyrianIntServiceApi_Stage1 : AddBillSyrianTaxSys AddFullBill " + result.ReasonPhrase);

                    }
                }

            }
            catch (Exception ex)
            {
                _logger.LogError("SyrianIntServiceApi_Stage1 : AddBillSyrianTaxSys AddFullBill " + ex.Message);
            }
            // Empty string tells GetAllBillNotSync that no integration row should be written for
            // this bill.
            return "";
        }



        public async Task<string> LoginOnSyrianTaxSys(ILogger _logger)
        {
            // Local variable that shadows the token field; the caller assigns the result to the
            // field.
            string token = "";
            try
            {
                string url = companyInformation.Url + "/api/account/AccountingSoftwarelogin";

                var logininfo = new SyrianIntServiceQuery().GetLogInfo(_logger, JsonSettingInfo);
                using (var clientManager = new System.Net.Http.HttpClient())
                {
                    var content = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(logininfo), System.Text.Encoding.UTF8, "application/json");
                    content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                    var response = await clientManager.PostAsync(url, content);
                    if (response.IsSuccessStatusCode)
                    {
                        string strData = await response.Content.ReadAsStringAsync();
                        LoginResult loginResult = Newtonsoft.Json.JsonConvert.DeserializeObject<LoginResult>(strData);

                        if (loginResult.succeed)
                        {
                            token = loginResult.data.token;
                            // Drops the first seven characters of the returned token; a token
                            // shorter than that throws, which the catch turns into an empty
                            // result.
                            token = token.Substring(7);
                        }
                        else
                        {
                            _logger.LogError("SyrianIntServiceApi_Stage1 : LoginOnSyrianTaxSys " + loginResult.message);
                        }
                    }
                    else
                    {
                        _logger.LogError("SyrianIntServiceApi_Stage1 : LoginOnSyrianTaxSys " + response.ReasonPhrase);
                    }
                }
                return token;
            }
            catch (Exception ex)
            {
                _logger.LogError("SyrianIntServiceApi_Stage1 : LoginOnSyrianTaxSys " + ex.Message);
                return "";
            }
        }

    }


}
