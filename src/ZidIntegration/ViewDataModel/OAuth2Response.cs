/*
 * Holds the three token fields ZidOAuthForm reads, each empty rather than null by default.
 */
namespace ZidIntegration.ViewDataModel
{
    public class OAuth2Response
    {
        public string access_token { get; set; } = "";
        public string refresh_token { get; set; } = "";
        public string authorization { get; set; } = "";
    }
}
