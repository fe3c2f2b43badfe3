using System.Text.Json.Serialization;

namespace EinvoiceService.CyroNia.ViewModels
{
    /// <summary>
    /// Contains information about the shop context for a traveller search
    /// </summary>
    public class ShopSearchRequestViewModel
    {
        /// <summary>
        /// The JSON names in this request are all lower case, unlike the PascalCase names used by
        /// the response models.
        /// </summary>
        [JsonPropertyName("deskid")]
        public long DeskId { get; set; }

        [JsonPropertyName("shopid")]
        public long ShopId { get; set; }

        [JsonPropertyName("shopcountrycode")]
        public int ShopCountryCode { get; set; }
    }
}
