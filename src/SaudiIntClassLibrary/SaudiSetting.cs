/*
 * Connection settings: a base URL, a one-time password, and a stage held as text that defaults to
 * "0".
 */
namespace SaudiIntClassLibrary;

public class SaudiSetting
{
    public string BaseUrl { get; set; }

    public string OTP { get; set; }
    public string Stage { get; set; }

    public SaudiSetting()
    {
        BaseUrl = "";
        OTP = "";
        Stage = "0";
    }
}
