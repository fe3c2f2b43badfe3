/*
 * Deserializes a Zid fulfillment reply: a status string plus inventories, each with an Arabic and
 * English name and a list of products with ordered and allocated quantities. Failed and HttpStatus
 * are marked JsonIgnore, so they are never read from or written to JSON and must be set by the
 * code that performs the request.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ZidIntegration.ViewDataModel
{
    public class ZidLocalizedText
    {
        [JsonProperty("ar")] public string Ar { get; set; }
        [JsonProperty("en")] public string En { get; set; }
    }

    public class ZidFulfillmentResponse
    {
        [JsonProperty("status")] public string Status { get; set; }  // "success"
        [JsonProperty("fulfillment_inventories")] public List<ZidFulfillmentInventory> Inventories { get; set; }
        /// <summary>
        /// Not part of the payload; the caller sets it when the request did not succeed.
        /// </summary>
        [JsonIgnore] public bool Failed { get; set; }
        [JsonIgnore] public int HttpStatus { get; set; }
    }

    public class ZidFulfillmentInventory
    {
        [JsonProperty("inventory_id")] public string InventoryId { get; set; }
        [JsonProperty("inventory_name")] public ZidLocalizedText InventoryName { get; set; }
        [JsonProperty("products")] public List<ZidFulfillmentProduct> Products { get; set; }
    }

    public class ZidFulfillmentProduct
    {
        [JsonProperty("short_description")] public ZidLocalizedText ShortDescription { get; set; }
        [JsonProperty("product_id")] public string ProductId { get; set; }
        [JsonProperty("product_name")] public string ProductName { get; set; }
        /// <summary>
        /// Nullable decimals keep a missing or null quantity distinct from zero.
        /// </summary>
        [JsonProperty("quantity")] public decimal? Quantity { get; set; }            // ordered qty
        [JsonProperty("allocated_quantity")] public decimal? AllocatedQuantity { get; set; }
    }
}
