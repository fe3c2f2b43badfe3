/*
 * Shapes for Zid prices and inventory locations. ZidPriceItem binds to the JSON keys sku and
 * price, while ZidInvLocation has no attributes, so its property names are used as they stand.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace ZidIntegration.Models
{
    public class ZidPriceItem
    {
        [JsonProperty("sku")]
        public string Sku { get; set; }

        [JsonProperty("price")]
        public double Price { get; set; }
    }
    public class ZidInvLocation
    {
        public string Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Starts as an empty list, so entries can be added without a null check.
        /// </summary>
        public List<string> Names { get; set; } = new List<string>();
        public bool IsEnabled { get; set; }
        public bool IsDefault { get; set; }
    }
}
