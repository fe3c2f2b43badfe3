/*
 * Describes one shop and its desk as read from JSON, with each property bound by JsonPropertyName
 * to a PascalCase field of the same name. The types of ShopID, DeskID and ShopCountryCode match
 * those of ShopSearchRequestViewModel, so these values fit its ShopId, DeskId and ShopCountryCode.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace EinvoiceService.CyroNia.ViewModels
{
    public class ShopViewModel
    {
        [JsonPropertyName("ShopLegacyID")]
        public string ShopLegacyID { get; set; }

        [JsonPropertyName("ShopZip")]
        public string ShopZip { get; set; }

        /// <summary>
        /// Numeric identifier held as a long, separate from the string ShopLegacyID; DeskID and
        /// DeskLegacyID follow the same split.
        /// </summary>
        [JsonPropertyName("ShopID")]
        public long ShopID { get; set; }

        [JsonPropertyName("ShopName2")]
        public string ShopName2 { get; set; }

        [JsonPropertyName("DeskLegacyID")]
        public string DeskLegacyID { get; set; }

        [JsonPropertyName("ShopName1")]
        public string ShopName1 { get; set; }

        [JsonPropertyName("DeskID")]
        public long DeskID { get; set; }

        [JsonPropertyName("ShopCity")]
        public string ShopCity { get; set; }

        [JsonPropertyName("ShopAddress2")]
        public string ShopAddress2 { get; set; }

        [JsonPropertyName("ShopCountryCode")]
        public int ShopCountryCode { get; set; }

        [JsonPropertyName("ShopAddress1")]
        public string ShopAddress1 { get; set; }

        [JsonPropertyName("ShopCode")]
        public string ShopCode { get; set; }

        [JsonPropertyName("VatRegNumber")]
        public string VatRegNumber { get; set; }

        /// <summary>
        /// Each of these booleans reads as false when the field is missing.
        /// </summary>
        [JsonPropertyName("Is24HrShop")]
        public bool Is24HrShop { get; set; }

        [JsonPropertyName("AutoInvoiceNumber")]
        public bool AutoInvoiceNumber { get; set; }

        [JsonPropertyName("IsOfflineIssuingEnabled")]
        public bool IsOfflineIssuingEnabled { get; set; }

        /// <summary>
        /// Elements are untyped, so System.Text.Json yields JsonElement values that callers must
        /// inspect themselves.
        /// </summary>
        [JsonPropertyName("LegalEntity")]
        public List<object> LegalEntity { get; set; }
    }
}
