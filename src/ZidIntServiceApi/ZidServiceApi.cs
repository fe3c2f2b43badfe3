/*
 * Fetches customers from the Zid manager API one page at a time. It uses the static
 * oauth2TokenData credentials that Import loads from the database. Every page is appended to the
 * static ZidCustomers list, which a page 1 request clears, so a caller asks for page 1 first and
 * then later pages to collect the full set.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using ZidIntegration.ViewDataModel;

namespace ZidIntServiceApi
{
    public class ZidServiceApi
    {
        public static ILogger _logger;
        public static OAuth2TokenData oauth2TokenData;

        public static List<Models.DaldatraBillStatus> BillStatusList;

        public static System.DateTime SuccessImportLastRunTime = new System.DateTime(1980, 1, 1);
        public static List<ZidCustomers> ZidCustomers = new List<ZidCustomers>();


        public static async Task<CustomersResponse> GetCustomers(int page)
        {
            CustomersResponse resp = null;
            if (page == 1)
                ZidCustomers.Clear();

            // TrimEnd keeps a trailing slash on BaseUrl from doubling. This line is outside the
            // try, so a null oauth2TokenData or BaseUrl throws to the caller instead of returning
            // null.
            var url = oauth2TokenData.BaseUrl.TrimEnd('/') + "/v1/managers/store/customers?page=" + page;

            try
            {
                using (var clientManager = new HttpClient())
                {
                    // Two credentials are sent: AuthorizationToken as a Bearer token and
                    // Access_token in the X-Manager-Token header.
                    clientManager.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", oauth2TokenData.AuthorizationToken);
                    clientManager.DefaultRequestHeaders.Add("X-Manager-Token", oauth2TokenData.Access_token);
                    clientManager.DefaultRequestHeaders.Add("Accept-Language", "en");

                    var response = await clientManager.GetAsync(url);
                    // The body is read before the status check so that a failed response can be
                    // logged with its body.
                    string responseString = await response.Content.ReadAsStringAsync();

                    if (!response.IsSuccessStatusCode)
                    {
                        _logger.LogError("Zid GetCustomers failed. URL: " + url + " Status: " + (int)response.StatusCode + " Response: " + responseString);
                        // Null, not an empty response, tells the caller to stop paging, and
                        // nothing is added to ZidCustomers.
                        return null;
                    }

                    resp = JsonConvert.DeserializeObject<CustomersResponse>(responseString);

                    if (resp == null)
                    {
                        _logger.LogError("Zid GetCustomers: Invalid response. URL: " + url);
                        return null;
                    }

                    if (resp.customers != null)
                    {
                        // Appends without checking for duplicates, so overlapping pages would add
                        // the same customer twice.
                        ZidCustomers.AddRange(resp.customers);
                    }
                }
            }
            catch (System.Exception ex)
            {
                _logger.LogError("Zid GetCustomers error: " + url + " " + ex.Message);
                return null;
            }

            return resp;
        }
    }
}
