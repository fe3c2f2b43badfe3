/*
 * Holds a traveller's travel document bound from PascalCase JSON fields; DocumentCountryCode is a
 * string here, unlike the integer country codes in the search models.
 */
using System.Text.Json.Serialization;

namespace EinvoiceService.CyroNia.ViewModels
{
    /// <summary>
    /// Represents a traveler's travel document
    /// </summary>
    public class TravelDocumentViewModel
    {
        [JsonPropertyName("DocumentNumber")]
        public string DocumentNumber { get; set; }

        [JsonPropertyName("DocumentCountryCode")]
        public string DocumentCountryCode { get; set; }

        [JsonPropertyName("DocumentCountryName")]
        public string DocumentCountryName { get; set; }
    }
}
