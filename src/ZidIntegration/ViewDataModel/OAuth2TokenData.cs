/*
 * Holds the base URL, tokens and store id used to call the Zid API, with BaseUrl preset to the
 * public API host.
 */
namespace ZidIntegration.ViewDataModel
{
    public class OAuth2TokenData
    {
        public string BaseUrl { get; set; } = "https://api.zid.sa";
        public string AuthorizationToken { get; set; }
        public string Access_token { get; set; }
        public string StoreId { get; set; }
    }
}
