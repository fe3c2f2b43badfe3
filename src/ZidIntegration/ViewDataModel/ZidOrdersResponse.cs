/*
 * Newtonsoft JSON shapes for one Zid orders page and everything nested inside an order: status
 * objects, shipping method, payment invoice rows, product lines and credit notes.
 * ZidOrdersResponse holds one page of orders together with a total count and a cursor for paging.
 * The only logic is MethodCode, which reduces a payment method that may arrive either as a plain
 * string or as an object to a single code.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace ZidIntegration.ViewDataModel
{
    public class ZidOrdersResponse
    {
        [JsonProperty("orders")]
        public List<ZidOrder> Orders { get; set; }

        [JsonProperty("total_order_count")]
        public int TotalOrderCount { get; set; }

        /// <summary>
        /// Cursor string returned by the server for moving on to the following page.
        /// </summary>
        [JsonProperty("next_cursor")]
        public string NextCursor { get; set; }
    }

    // status objects: {"code":"new","name":"جديد"}
    public class ZidStatus
    {
        [JsonProperty("code")] public string Code { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
    }

    // shipping.method: {"name":"Aramex","currency_code":"SAR"}
    public class ZidNamed
    {
        [JsonProperty("name")] public string Name { get; set; }
    }

    public class ZidShipping
    {
        [JsonProperty("method")] public ZidNamed Method { get; set; }
    }

    // one fee/tax/discount line in payment.invoice[]
    public class ZidInvoiceRow
    {
        [JsonProperty("code")] public string Code { get; set; }   // "shipping_fee","gst","hyper_pay","filed_fee","promo_discount",...
        [JsonProperty("value")] public decimal Value { get; set; }
    }

    public class ZidPayment
    {
        [JsonProperty("invoice")] public List<ZidInvoiceRow> Invoice { get; set; }
        [JsonProperty("method")] public Newtonsoft.Json.Linq.JToken Method { get; set; }  // string OR {code:"visa_mada"}

        /// <summary>
        /// Handles each token shape in turn: a string token is returned as is, an object yields its
        /// code property, and null, numbers, arrays or any other token type give null. For example,
        /// a method of {"code":"visa_mada"} returns visa_mada.
        /// </summary>
        public string MethodCode()
        {
            if (Method == null) return null;
            if (Method.Type == Newtonsoft.Json.Linq.JTokenType.String) return (string)Method;
            // If the object has no code key, the indexer returns null and so does the cast. A
            // numeric code becomes its text, but a nested object or array under code makes the
            // explicit cast throw.
            if (Method.Type == Newtonsoft.Json.Linq.JTokenType.Object) return (string)Method["code"];
            return null;
        }
    }

    // one line in order.products[] (grouped combo rows nest under group_products)
    public class ZidProduct
    {
        [JsonProperty("id")] public string Id { get; set; }
        [JsonProperty("product_id")] public string ProductId { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("sku")] public string Sku { get; set; }
        [JsonProperty("barcode")] public string Barcode { get; set; }
        [JsonProperty("product_class")] public string ProductClass { get; set; }
        /// <summary>
        /// A non-nullable decimal, so an absent key leaves 0, while an explicit JSON null fails
        /// deserialization.
        /// </summary>
        [JsonProperty("quantity")] public decimal Quantity { get; set; }
        [JsonProperty("is_taxable")] public bool IsTaxable { get; set; }
        [JsonProperty("is_discounted")] public bool IsDiscounted { get; set; }
        /// <summary>
        /// The price fields are nullable, so a null or absent price stays null instead of turning
        /// into 0.
        /// </summary>
        [JsonProperty("net_price")] public decimal? NetPrice { get; set; }
        [JsonProperty("net_sale_price")] public decimal? NetSalePrice { get; set; }
        [JsonProperty("price")] public decimal? Price { get; set; }
        [JsonProperty("tax_percentage")] public decimal? TaxPercentage { get; set; }
        [JsonProperty("meta")] public Newtonsoft.Json.Linq.JToken Meta { get; set; }
        /// <summary>
        /// Uses the same type recursively, so each combo item is a full product line with its own
        /// nested list; the list is null when the key is absent.
        /// </summary>
        [JsonProperty("group_products")] public List<ZidProduct> GroupProducts { get; set; }
    }
    public class ZidOrder
    {
        [JsonProperty("id")] public long Id { get; set; }
        [JsonProperty("uuid")] public string Uuid { get; set; }
        [JsonProperty("code")] public string Code { get; set; }

        [JsonProperty("order_status")] public ZidStatus OrderStatus { get; set; }
        [JsonProperty("display_status")] public ZidStatus DisplayStatus { get; set; }
        [JsonProperty("currency_code")] public string CurrencyCode { get; set; }
        [JsonProperty("payment_status")] public string PaymentStatus { get; set; }
        /// <summary>
        /// Timestamps are kept as raw strings; nothing here parses them.
        /// </summary>
        [JsonProperty("created_at")] public string CreatedAt { get; set; }
        [JsonProperty("updated_at")] public string UpdatedAt { get; set; }

        [JsonProperty("customer")] public ZidCustomers Customer { get; set; }
        [JsonProperty("products")] public List<ZidProduct> Products { get; set; }
        [JsonProperty("payment")] public ZidPayment Payment { get; set; }
        [JsonProperty("payment_method")] public ZidNamed PaymentMethod { get; set; }       // human name e.g. "مدى"
        [JsonProperty("shipping")] public ZidShipping Shipping { get; set; }
        /// <summary>
        /// Kept as a raw token, so any coupon shape the server sends still deserializes, and the
        /// caller has to inspect it.
        /// </summary>
        [JsonProperty("coupon")] public Newtonsoft.Json.Linq.JToken Coupon { get; set; }
     
        /// <summary>
        /// Each credit note carries only its creation time and the status it records.
        /// </summary>
        [JsonProperty("order_credit_notes")] public List<ZidCreditNote> OrderCreditNotes { get; set; }
      
    }

    public class ZidCreditNote
    {
        [JsonProperty("created_at")] public string CreatedAt { get; set; }
        [JsonProperty("order_status")] public ZidStatus OrderStatus { get; set; }
    }
}
