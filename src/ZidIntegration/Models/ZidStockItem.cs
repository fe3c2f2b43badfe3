/*
 * JSON shape of one stock entry: a product id, a whole-number available quantity and an
 * infinite-stock flag, bound to snake_case keys.
 */
using Newtonsoft.Json;
using System.Security.Cryptography.X509Certificates;

namespace ZidIntegration.Models
{
    public class ZidStockItem
    {
        [JsonProperty("product_id")]
        public string ProductId { get; set; }

        [JsonProperty("available_quantity")]
        public int AvailableQuantity { get; set; }

        [JsonProperty("is_infinite")]
        public bool IsInfinite { get; set; }
    }
}
