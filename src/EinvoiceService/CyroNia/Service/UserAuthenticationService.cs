/*
 * Obtains session tokens from a remote user-authentication endpoint by posting the account, the
 * password and a fixed token lifetime. GetSessionTokenAsync validates its input and rethrows every
 * failure as AuthenticationException, while TestConnectionAsync makes the same request and folds
 * the outcome into a success flag and message instead. Both go through SendRequestAsync, which
 * turns unreachable servers, non-success statuses and empty bodies into AuthenticationException
 * with a status code. Nothing is cached, so each call makes a new request.
 */
using System;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using EinvoiceService.CyroNia.ViewModels;
using Microsoft.Extensions.Logging;

namespace EinvoiceService.CyroNia.Service
{
    public class UserAuthenticationService : IUserAuthenticationService
    {
        /// <summary>
        /// Sent as TokenLifeTime in every token request made by this class.
        /// </summary>
        private const int DefaultTokenLifeTime = 3600;
        private readonly HttpClient _httpClient;
        private readonly ILogger<UserAuthenticationService> _logger;

        public UserAuthenticationService(HttpClient httpClient, ILogger<UserAuthenticationService> logger)
        {
            _httpClient = httpClient;
            _logger = logger;
        }

        public async Task<RequestSessionTokenResponse> GetSessionTokenAsync(TestConnectionRequest option)
        {
            if (option == null)
            {
                throw new ArgumentNullException(nameof(option));
            }

            // Whitespace-only values count as missing, and the BadRequest failure is raised
            // without contacting the server.
            if (string.IsNullOrWhiteSpace(option.BaseUrl) || string.IsNullOrWhiteSpace(option.Account) || string.IsNullOrWhiteSpace(option.Password))
            {
                throw new AuthenticationException("BaseUrl, Account and Password are required to request a session token", null, HttpStatusCode.BadRequest);
            }

            var sessionTokenRequest = new RequestSessionTokenRequest
            {
               
                Username = option.Account,
                Password = option.Password,
                TokenLifeTime = DefaultTokenLifeTime
            
            };

            var url = $"{option.BaseUrl }/service/api/UserAuthentication/RequestSessionToken";

            try
            {
                var tokenResponse = await SendRequestAsync(url, sessionTokenRequest);
                return tokenResponse;
            }
            catch (AuthenticationException ex)
            {
                _logger.LogWarning(ex, "Failed to request session token for account {Account} at {BaseUrl}. ErrorCode: {ErrorCode}",
                    option.Account, option.BaseUrl, ex.ErrorCode);
                throw;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Unexpected error requesting session token for account {Account} at {BaseUrl}", option.Account, option.BaseUrl);
                throw new AuthenticationException("An unexpected error occurred while requesting the session token", null, HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Unlike GetSessionTokenAsync, fields are not validated first. Failures inside the request
        /// come back as Success = false with a message rather than an exception, and the token
        /// obtained on success is discarded.
        /// </summary>
        public async Task<TestConnectionResult> TestConnectionAsync(CyroNia.ViewModels.TestConnectionRequest testRequest)
        {           

       

            var sessionTokenRequest = new RequestSessionTokenRequest
            {
                Username = testRequest.Account,
                Password = testRequest.Password,
                TokenLifeTime = DefaultTokenLifeTime
            };

            var url = $"{testRequest.BaseUrl }/service/api/UserAuthentication/RequestSessionToken";

            try
            {
                var tokenResponse = await SendRequestAsync(url, sessionTokenRequest);
                return new TestConnectionResult
                {
                    Success = true,
                    Message = "Connection successful"
                };
            }
            catch (AuthenticationException ex)
            {
                // An authentication failure's own message is passed on to the result.
                _logger.LogWarning(ex, "Test connection failed: {ErrorCode}", ex.ErrorCode);
                return new TestConnectionResult
                {
                    Success = false,
                    Message = ex.Message
                };
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Test connection failed due to unexpected error");
                return new TestConnectionResult
                {
                    Success = false,
                    Message = "Unexpected error occurred while testing the connection"
                };
            }
        }

        /// <summary>
        /// Posts the request as JSON and returns the parsed token, raising AuthenticationException
        /// for every failure it recognizes.
        /// </summary>
        private async Task<RequestSessionTokenResponse> SendRequestAsync(string url, RequestSessionTokenRequest request)
        {
            HttpResponseMessage response;
            try
            {
                // Only HttpRequestException is mapped to ServiceUnavailable; other failures, such
                // as cancellation, reach the caller's catch unchanged.
                response = await _httpClient.PostAsJsonAsync(url, request);
            }
            catch (HttpRequestException ex)
            {
                _logger.LogError(ex, "Failed to reach CyroNia API at {Url}", url);
                throw new AuthenticationException("Unable to reach the authentication server", null, HttpStatusCode.ServiceUnavailable);
            }

            // The body is read once and reused for both error parsing and success parsing.
            var responseContent = await response.Content.ReadAsStringAsync();

            if (!response.IsSuccessStatusCode)
            {
                UserAuthenticationErrorResponse? errorResponse = null;
                try
                {
                    // Default serializer options are used here, so property matching is
                    // case-sensitive, unlike the TaxFreeService calls.
                    errorResponse = JsonSerializer.Deserialize<UserAuthenticationErrorResponse>(responseContent);
                }
                catch (JsonException)
                {
                    // Best effort deserialization for error responses
                }

                _logger.LogWarning("CyroNia RequestSessionToken failed. StatusCode: {StatusCode}, Error: {Error}",
                    response.StatusCode, errorResponse?.ErrorMessage ?? responseContent);

                // Falls back to a fixed message and an empty error code when the body gave none.
                throw new AuthenticationException(
                    errorResponse?.ErrorMessage ?? "Failed to request session token",
                    errorResponse?.ErrorCode ?? "",
                    response.StatusCode);
            }

            // A JSON null body gives null and is reported as an empty response; a body that is not
            // JSON throws JsonException to the caller.
            var tokenResponse = JsonSerializer.Deserialize<RequestSessionTokenResponse>(responseContent);
            if (tokenResponse == null)
            {
                throw new AuthenticationException("Received an empty response from the authentication server", null, response.StatusCode);
            }

            return tokenResponse;
        }
    }
}
