using System.Text.Json.Serialization;

namespace EinvoiceService.CyroNia.ViewModels
{
    /// <summary>
    /// Represents the request for searching a traveller
    /// </summary>
    public class TravellerSearchRequestViewModel
    {
        /// <summary>
        /// Gets or sets information used to lookup the traveller
        /// </summary>
        [JsonPropertyName("lookupInfo")]
        public LookupInfoViewModel LookupInfo { get; set; }

        /// <summary>
        /// Gets or sets information about the shop context
        /// </summary>
        [JsonPropertyName("shop")]
        public ShopSearchRequestViewModel Shop { get; set; }
    }
}
