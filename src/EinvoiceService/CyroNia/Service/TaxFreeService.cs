/*
 * Wraps POST calls to a remote tax-free issuing API, one method per endpoint. Every method builds
 * its URL from settings.BaseUrl, sends the session token in the GB-SessionToken header, and on a
 * non-success status throws CyroNiaApiException carrying the status and raw body. Otherwise the
 * body is deserialized with case-insensitive property matching. Some methods fetch a fresh token
 * through the injected authentication service on every call; the rest take a token from the
 * caller, which lets one token be reused across eligibility, issue and void calls.
 */
using System;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using EinvoiceService.CyroNia.ViewModels;

namespace EinvoiceService.CyroNia.Service
{
    public class TaxFreeService : ITaxFreeService
    {
        /// <summary>
        /// Shared by every call; headers go on each new HttpRequestMessage rather than on the
        /// client's default headers, so one call's token never leaks into another.
        /// </summary>
        private readonly HttpClient _httpClient;
        private readonly IUserAuthenticationService _authService;

        public TaxFreeService(HttpClient httpClient, IUserAuthenticationService authService)
        {
            _httpClient = httpClient;
            _authService = authService;
        }
        /// <summary>
        /// Requests a new session token on every call, so each call costs two round trips.
        /// </summary>
        public async Task<List<CountryViewModel>> GetCountriesAsync(TestConnectionRequest settings)
        {
            var tokenResponse = await _authService.GetSessionTokenAsync(settings);
            var url = $"{settings.BaseUrl}/service/api/TfsIssuingService/GetCountries";
            var httpRequest = new HttpRequestMessage(HttpMethod.Post, url);
            httpRequest.Headers.Add("GB-SessionToken", tokenResponse.Token);
            // The POST carries an empty body instead of no content.
            httpRequest.Content = new StringContent(string.Empty);

            var response = await _httpClient.SendAsync(httpRequest);

            if (!response.IsSuccessStatusCode)
            {
                var errorContent = await response.Content.ReadAsStringAsync();
                throw new CyroNiaApiException(
                    $"GetCountries failed with status {(int)response.StatusCode}",
                    errorContent,
                    response.StatusCode);
            }

            var jsonResponse = await response.Content.ReadAsStringAsync();
            var countries = JsonSerializer.Deserialize<List<CountryViewModel>>(jsonResponse, new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true
            });

            // A JSON body of null deserializes to null, which is turned into an empty list so
            // callers need no null check.
            return countries ?? new List<CountryViewModel>();
        }
        /// <summary>
        /// Same endpoint as GetTravellerAsync, but it skips the authentication call and uses the
        /// token the caller passes in. A JSON null body yields a null result.
        /// </summary>
        public async Task<TravellerResponseViewModel> GetTraveller2Async(TestConnectionRequest settings, TravellerRequestViewModel request, string sessionToken)
        {
            var url = $"{settings.BaseUrl}/service/api/TfsIssuingService/GetTraveller";
            var httpRequest = new HttpRequestMessage(HttpMethod.Post, url);
            httpRequest.Headers.Add("GB-SessionToken", sessionToken);
            httpRequest.Content = JsonContent.Create(request);

            var response = await _httpClient.SendAsync(httpRequest);

            if (!response.IsSuccessStatusCode)
            {
                var errorContent = await response.Content.ReadAsStringAsync();
                throw new CyroNiaApiException(
                    $"GetTraveller failed with status {(int)response.StatusCode}",
                    errorContent,
                    response.StatusCode);
            }

            var jsonResponse = await response.Content.ReadAsStringAsync();
            return JsonSerializer.Deserialize<TravellerResponseViewModel>(jsonResponse, new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true
            });
        }
        /// <summary>
        /// Fetches its own token first, then posts the request as JSON; a JSON null body yields a
        /// null result.
        /// </summary>
        public async Task<TravellerResponseViewModel> GetTravellerAsync(TestConnectionRequest settings, TravellerRequestViewModel request)
        {
            var tokenResponse = await _authService.GetSessionTokenAsync(settings);
            var url = $"{settings.BaseUrl}/service/api/TfsIssuingService/GetTraveller";
            var httpRequest = new HttpRequestMessage(HttpMethod.Post, url);
            httpRequest.Headers.Add("GB-SessionToken", tokenResponse.Token);
            httpRequest.Content = JsonContent.Create(request);

            var response = await _httpClient.SendAsync(httpRequest);

            if (!response.IsSuccessStatusCode)
            {
                var errorContent = await response.Content.ReadAsStringAsync();
                throw new CyroNiaApiException(
                    $"GetTraveller failed with status {(int)response.StatusCode}",
                    errorContent,
                    response.StatusCode);
            }

            var jsonResponse = await response.Content.ReadAsStringAsync();
            return JsonSerializer.Deserialize<TravellerResponseViewModel>(jsonResponse, new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true
            });
        }

        public async Task<TravellerSearchResponseViewModel> SearchTravellerByDocIdAsync(TestConnectionRequest settings, TravellerSearchRequestViewModel request)
        {
            var tokenResponse = await _authService.GetSessionTokenAsync(settings);
            // This endpoint lives on a different host: the first "ic2integra." in BaseUrl becomes
            // "ic2integra-sau.", and the path has no "/service" prefix, unlike the other calls.
            var url = $"{settings.BaseUrl?.Replace("ic2integra.", "ic2integra-sau.")}/api/issuingsearch/traveller";
            var httpRequest = new HttpRequestMessage(HttpMethod.Post, url);
            httpRequest.Headers.Add("GB-SessionToken", tokenResponse.Token);
            // Each search gets a new random GUID in this header, so no two requests share one.
            httpRequest.Headers.Add("X-Correlation-Id", Guid.NewGuid().ToString());
            httpRequest.Content = JsonContent.Create(request);

            var response = await _httpClient.SendAsync(httpRequest);

            if (!response.IsSuccessStatusCode)
            {
                var errorContent = await response.Content.ReadAsStringAsync();
                throw new CyroNiaApiException(
                    $"SearchTravellerByDocId failed with status {(int)response.StatusCode}",
                    errorContent,
                    response.StatusCode);
            }

            var jsonResponse = await response.Content.ReadAsStringAsync();
            return JsonSerializer.Deserialize<TravellerSearchResponseViewModel>(jsonResponse, new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true
            });
        }

        /// <summary>
        /// Uses the caller's token; on failure the server's own ErrorMessage replaces the generic
        /// status message when the body has one.
        /// </summary>
        public async Task<EligibilityResponseViewModel> CheckEligibilityAsync(TestConnectionRequest settings, EligibilityRequestViewModel request, string sessionToken)
        {
            var url = $"{settings.BaseUrl}/service/api/eligibilitydetection/eligibility";
            var httpRequest = new HttpRequestMessage(HttpMethod.Post, url);
            httpRequest.Headers.Add("GB-SessionToken", sessionToken);
            httpRequest.Content = JsonContent.Create(request);

            var response = await _httpClient.SendAsync(httpRequest);

            if (!response.IsSuccessStatusCode)
            {
                var errorContent = await response.Content.ReadAsStringAsync();
                var errorMessage = $"CheckEligibility failed with status {(int)response.StatusCode}";
                // If the error body is not JSON (an empty body included), JsonException is
                // swallowed and the generic message stays; the raw body still travels in the
                // exception either way.
                try
                {
                    var errorResponse = JsonSerializer.Deserialize<CyroNiaErrorResponseViewModel>(
                        errorContent,
                        new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
                    if (!string.IsNullOrEmpty(errorResponse?.ErrorMessage))
                    {
                        errorMessage = errorResponse.ErrorMessage;
                    }
                }
                catch (JsonException)
                {
                }
                throw new CyroNiaApiException(
                    errorMessage,
                    errorContent,
                    response.StatusCode);
            }

            var jsonResponse = await response.Content.ReadAsStringAsync();
            return JsonSerializer.Deserialize<EligibilityResponseViewModel>(jsonResponse, new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true
            });
        }

        /// <summary>
        /// The URL depends on whether BaseUrl contains "test", a case-sensitive check on the
        /// unmodified BaseUrl. Without "test", the host is rewritten to "ic2integra-sau." and
        /// "/service" is added before "/api/TICIssuingService/IssueRenderedCheque". With "test",
        /// BaseUrl is used as is and no "/service" segment is added.
        /// </summary>
        public async Task<IssueRenderedChequeResponseViewModel> IssueRenderedChequeAsync(TestConnectionRequest settings, IssueRenderedChequeRequestViewModel request, string sessionToken)
        {
            var baseUrl = settings.BaseUrl;
            if(!settings.BaseUrl.Contains("test"))
                baseUrl = settings.BaseUrl?.Replace("ic2integra.", "ic2integra-sau.");

            if (!settings.BaseUrl.Contains("test"))
                baseUrl = baseUrl + "/service";
            var url = $"{baseUrl}/api/TICIssuingService/IssueRenderedCheque";
            var httpRequest = new HttpRequestMessage(HttpMethod.Post, url);
            httpRequest.Headers.Add("GB-SessionToken", sessionToken);
            httpRequest.Content = JsonContent.Create(request);

            var response = await _httpClient.SendAsync(httpRequest);

            // One options instance serves both the error-body and success-body parsing below.
            var jsonOptions = new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true
            };

            if (!response.IsSuccessStatusCode)
            {
                var errorContent = await response.Content.ReadAsStringAsync();
                var errorMessage = $"IssueRenderedCheque failed with status {(int)response.StatusCode}";
                // The error body is tried in order: first as an issue response, whose first
                // IssueResults entry's Error becomes "Code - Description" (for example, Code 123
                // with Description Invalid gives "123 - Invalid"); then as the generic error
                // shape's ErrorMessage; and last the status message stays. If the first parse
                // throws, the generic shape is never tried, because both share this catch.
                try
                {
                    var issueResponse = JsonSerializer.Deserialize<IssueRenderedChequeResponseViewModel>(errorContent, jsonOptions);
                    var issueError = issueResponse?.IssueResults?.FirstOrDefault()?.Error;
                    if (issueError != null)
                    {
                        errorMessage = $"{issueError.Code} - {issueError.Description}";
                    }
                    else
                    {
                        var errorResponse = JsonSerializer.Deserialize<CyroNiaErrorResponseViewModel>(
                            errorContent,
                            jsonOptions);
                        if (!string.IsNullOrEmpty(errorResponse?.ErrorMessage))
                        {
                            errorMessage = errorResponse.ErrorMessage;
                        }
                    }
                }
                catch (JsonException)
                {
                }
                throw new CyroNiaApiException(
                    errorMessage,
                    errorContent,
                    response.StatusCode);
            }

            var jsonResponse = await response.Content.ReadAsStringAsync();
            return JsonSerializer.Deserialize<IssueRenderedChequeResponseViewModel>(jsonResponse, jsonOptions);
        }
        /// <summary>
        /// The host is rewritten unless BaseUrl contains "test", but "/service" is always part of
        /// the path here, unlike IssueRenderedChequeAsync.
        /// </summary>
        public async Task<VoidChequeResponseViewModel> VoidChequeAsync(TestConnectionRequest settings, VoidChequeRequestViewModel request, string sessionToken)
        {
            var baseUrl = settings.BaseUrl;
            if (!settings.BaseUrl.Contains("test"))
                baseUrl = settings.BaseUrl?.Replace("ic2integra.", "ic2integra-sau.");

            var url = $"{baseUrl}/service/api/TfsIssuingService/VoidCheque";
            var httpRequest = new HttpRequestMessage(HttpMethod.Post, url);
            httpRequest.Headers.Add("GB-SessionToken", sessionToken);
            httpRequest.Content = JsonContent.Create(request);

            var response = await _httpClient.SendAsync(httpRequest);

            var jsonOptions = new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true
            };

            if (!response.IsSuccessStatusCode)
            {
                var errorContent = await response.Content.ReadAsStringAsync();
                var errorMessage = $"VoidCheque failed with status {(int)response.StatusCode}";
                try
                {
                    var errorResponse = JsonSerializer.Deserialize<CyroNiaErrorResponseViewModel>(errorContent, jsonOptions);
                    if (!string.IsNullOrEmpty(errorResponse?.ErrorMessage))
                    {
                        errorMessage = errorResponse.ErrorMessage;
                    }
                }
                catch (JsonException)
                {
                }
                // Only the generic error shape is checked here; issue-result errors are not looked
                // for.
                throw new CyroNiaApiException(errorMessage, errorContent, response.StatusCode);
            }

            var jsonResponse = await response.Content.ReadAsStringAsync();
            return JsonSerializer.Deserialize<VoidChequeResponseViewModel>(jsonResponse, jsonOptions);
        }
    }
}
