/*
 * Defines a paged product-list payload read through Newtonsoft attributes, together with the
 * request and result types used to push price and stock changes. ProductsListResponse wraps one
 * page of ProductListItem entries, and each entry carries per-location ProductStockEntry records.
 * StockLocationUpdateRequest and ProductBulkUpdateRequest are written out as JSON through their
 * attributes. SkuUpdateRequest, WarehouseQuantityUpdate and SyncResult have no JSON attributes;
 * they describe one SKU's requested changes and the outcome of a run.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace ZidIntegration.ViewDataModel

{
    public class ProductsListResponse
    {
        /// <summary>
        /// next and previous hold the adjacent pages as strings; either is null when there is no
        /// such page or the key is absent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("next")]
        public string Next { get; set; }

        [Newtonsoft.Json.JsonProperty("previous")]
        public string Previous { get; set; }

        [Newtonsoft.Json.JsonProperty("count")]
        public int Count { get; set; }

        [Newtonsoft.Json.JsonProperty("results")]
        public List<ProductListItem> Results { get; set; }
    }

    public class ProductListItem
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }

        [Newtonsoft.Json.JsonProperty("sku")]
        public string Sku { get; set; }

        /// <summary>
        /// Nullable, so a product without a quantity keeps null rather than 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("quantity")]
        public int? Quantity { get; set; }

        [Newtonsoft.Json.JsonProperty("stocks")]
        public List<ProductStockEntry> Stocks { get; set; }
    }

    public class ProductStockEntry
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }

        [Newtonsoft.Json.JsonProperty("location")]
        public StockLocationRef Location { get; set; }

        [Newtonsoft.Json.JsonProperty("available_quantity")]
        public int AvailableQuantity { get; set; }

        [Newtonsoft.Json.JsonProperty("is_infinite")]
        public bool IsInfinite { get; set; }
    }

    public class StockLocationRef
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }

        [Newtonsoft.Json.JsonProperty("name")]
        public LocationName Name { get; set; }
    }

    public class LocationName
    {
        [Newtonsoft.Json.JsonProperty("ar")]
        public string Ar { get; set; }

        [Newtonsoft.Json.JsonProperty("en")]
        public string En { get; set; }
    }

    public class StockLocationUpdateRequest
    {
        /// <summary>
        /// The C# name differs from the JSON key: LocationId is written as "location".
        /// AvailableQuantity and IsInfinite are non-nullable, so they are always written, as 0 and
        /// false when unset.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("location")]
        public string LocationId { get; set; }

        [Newtonsoft.Json.JsonProperty("available_quantity")]
        public int AvailableQuantity { get; set; }

        [Newtonsoft.Json.JsonProperty("is_infinite")]
        public bool IsInfinite { get; set; }
    }

    public class ProductBulkUpdateRequest
    {
        /// <summary>
        /// NullValueHandling.Ignore omits every null property from the output. For example, setting
        /// only Sku and Quantity = 5 writes just those two keys, while Quantity = 0 or IsInfinite =
        /// false are still written.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Id { get; set; }

        [Newtonsoft.Json.JsonProperty("sku", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Sku { get; set; }

        [Newtonsoft.Json.JsonProperty("price", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? Price { get; set; }

        [Newtonsoft.Json.JsonProperty("sale_price", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? SalePrice { get; set; }

        [Newtonsoft.Json.JsonProperty("quantity", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? Quantity { get; set; }

        [Newtonsoft.Json.JsonProperty("is_infinite", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsInfinite { get; set; }
    }

    public class WarehouseQuantityUpdate
    {
        /// <summary>Zid's UUID for this warehouse location.</summary>
        public string ZidLocationId { get; set; }
        public int AvailableQuantity { get; set; }
        public bool IsInfinite { get; set; }
    }

    public class SkuUpdateRequest
    {
        public string Sku { get; set; }

        /// <summary>New product price, or null to skip price update.</summary>
        public decimal? NewPrice { get; set; }

        /// <summary>
        /// Starts as an empty list so callers can Add without a null check; the public setter can
        /// still replace it with null.
        /// </summary>
        public List<WarehouseQuantityUpdate> WarehouseQuantities { get; set; }
            = new List<WarehouseQuantityUpdate>();
    }

    public class SyncResult
    {
        /// <summary>
        /// Success looks only at FailedSkus. With one unresolved SKU and no failed ones, Success is
        /// true.
        /// </summary>
        public bool Success => FailedSkus.Count == 0;
        public List<string> FailedSkus { get; } = new List<string>();
        public List<string> UnresolvedSkus { get; } = new List<string>();
    }
}
