using System.Text.Json.Serialization;

namespace EinvoiceService.CyroNia.ViewModels
{
    /// <summary>
    /// Contains information used to lookup a traveller
    /// </summary>
    public class LookupInfoViewModel
    {
        /// <summary>
        /// Gets or sets the value used to lookup the traveller
        /// </summary>
        [JsonPropertyName("lookupValue")]
        public string LookupValue { get; set; }

        /// <summary>
        /// Gets or sets the country code associated with the lookup
        /// </summary>
        [JsonPropertyName("countryCode")]
        public int CountryCode { get; set; }
    }
}
