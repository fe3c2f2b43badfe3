/*
 * Describes the shape of an orders-list JSON payload so that Newtonsoft.Json can deserialize it
 * into one object graph. OrdersResponse holds the Order list plus totals and settings blocks, and
 * each Order nests its status, products, shipping, payment and VAT settings in the classes below.
 * Every property has a Newtonsoft JsonProperty attribute that binds a snake_case (in places
 * camelCase) key to the PascalCase property, so the mapping applies only when the Newtonsoft
 * serializer is used. The classes hold no logic and share no state. Under Newtonsoft's default
 * settings, JSON keys with no matching property are skipped, and absent keys leave properties at
 * their defaults: null for references, zero or false for value types.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace ZidIntegration.ViewDataModel
{
    // Root response
    public class OrdersResponse
    {
        /// <summary>
        /// Status is a plain string, so any value the server sends is accepted; checking it is left
        /// to callers.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status")]
        public string Status { get; set; }
        /// <summary>
        /// Null, not an empty list, when the key is missing, so code that loops over the orders
        /// needs a null guard.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("orders")]
        public List<Order> Orders { get; set; }
        /// <summary>
        /// A JSON null here fails deserialization, because int cannot hold null; the same holds for
        /// total_order_count below.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("grand_total")]
        public int GrandTotal { get; set; }
        [Newtonsoft.Json.JsonProperty("total_order_count")]
        public int TotalOrderCount { get; set; }
        /// <summary>
        /// Each JSON property name becomes a dictionary key and its number becomes the value; e.g.
        /// {"a":3,"b":2} yields two entries whose values sum to 5.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("total_order_count_per_status")]
        public Dictionary<string, int> TotalOrderCountPerStatus { get; set; }
        /// <summary>
        /// Like every reference property in these classes, each settings block stays null when its
        /// key is absent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tax_settings")]
        public TaxSettings TaxSettings { get; set; }
        [Newtonsoft.Json.JsonProperty("storeColors")]
        public StoreColors StoreColors { get; set; }
        [Newtonsoft.Json.JsonProperty("printed_invoice_settings")]
        public PrintedInvoiceSettings PrintedInvoiceSettings { get; set; }
        [Newtonsoft.Json.JsonProperty("orders_list_view_settings")]
        public OrdersListViewSettings OrdersListViewSettings { get; set; }
    }

    // Order
    public class Order
    {
        /// <summary>
        /// Identifiers are of mixed types: id, invoice_number and store_id are read as long while
        /// code is text. A JSON null in any of the long fields fails deserialization, since long
        /// cannot hold null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public long Id { get; set; }
        [Newtonsoft.Json.JsonProperty("invoice_number")]
        public long InvoiceNumber { get; set; }
        [Newtonsoft.Json.JsonProperty("code")]
        public string Code { get; set; }
        [Newtonsoft.Json.JsonProperty("store_id")]
        public long StoreId { get; set; }
        [Newtonsoft.Json.JsonProperty("order_url")]
        public string OrderUrl { get; set; }
        [Newtonsoft.Json.JsonProperty("store_name")]
        public string StoreName { get; set; }
        [Newtonsoft.Json.JsonProperty("shipping_method_code")]
        public string ShippingMethodCode { get; set; }
        [Newtonsoft.Json.JsonProperty("store_url")]
        public string StoreUrl { get; set; }
        /// <summary>
        /// order_status and display_status map to two separate objects: OrderStatus2 carries only
        /// name and code, while DisplayStatus adds an id and a color.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("order_status")]
        public OrderStatus2 OrderStatus { get; set; }
        [Newtonsoft.Json.JsonProperty("display_status")]
        public DisplayStatus DisplayStatus { get; set; }
        [Newtonsoft.Json.JsonProperty("currency_code")]
        public string CurrencyCode { get; set; }
        [Newtonsoft.Json.JsonProperty("customer")]
        public ZidCustomers Customer { get; set; }
        /// <summary>
        /// These three flags are typed int rather than bool, so callers compare them with numbers
        /// instead of using them as conditions; is_quick_checkout_order below is a real bool.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("has_different_consignee")]
        public int HasDifferentConsignee { get; set; }
        [Newtonsoft.Json.JsonProperty("is_guest_customer")]
        public int IsGuestCustomer { get; set; }
        [Newtonsoft.Json.JsonProperty("is_gift_order")]
        public int IsGiftOrder { get; set; }
        /// <summary>
        /// Declared object, so Newtonsoft fills it with whatever the JSON holds: null, a primitive,
        /// or a JObject/JArray for structured data. Callers must check the runtime type before use.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("gift_card_details")]
        public object GiftCardDetails { get; set; }
        [Newtonsoft.Json.JsonProperty("is_quick_checkout_order")]
        public bool IsQuickCheckoutOrder { get; set; }
        /// <summary>
        /// The order total arrives as text in both order_total and order_total_string, unlike
        /// transaction_amount, which is a double, so arithmetic on the total needs an explicit
        /// parse first.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("order_total")]
        public string OrderTotal { get; set; }
        [Newtonsoft.Json.JsonProperty("order_total_string")]
        public string OrderTotalString { get; set; }
        [Newtonsoft.Json.JsonProperty("has_different_transaction_currency")]
        public bool HasDifferentTransactionCurrency { get; set; }
        [Newtonsoft.Json.JsonProperty("transaction_reference")]
        public string TransactionReference { get; set; }
        /// <summary>
        /// Stored as a double, so the amount carries binary floating-point rounding; e.g. adding
        /// 0.1 and 0.2 gives 0.30000000000000004. The _string companion holds the text form.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("transaction_amount")]
        public double TransactionAmount { get; set; }
        [Newtonsoft.Json.JsonProperty("transaction_amount_string")]
        public string TransactionAmountString { get; set; }
        /// <summary>
        /// Dates are kept as unparsed strings here and in created_at/updated_at, so no format or
        /// time zone is assumed. Callers parse them if they need DateTime values.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("issue_date")]
        public string IssueDate { get; set; }
        [Newtonsoft.Json.JsonProperty("payment_status")]
        public string PaymentStatus { get; set; }
        [Newtonsoft.Json.JsonProperty("is_potential_fraud")]
        public bool IsPotentialFraud { get; set; }
        [Newtonsoft.Json.JsonProperty("source")]
        public string Source { get; set; }
        [Newtonsoft.Json.JsonProperty("source_code")]
        public string SourceCode { get; set; }
        [Newtonsoft.Json.JsonProperty("is_reseller_transaction")]
        public bool IsResellerTransaction { get; set; }
        [Newtonsoft.Json.JsonProperty("created_at")]
        public string CreatedAt { get; set; }
        [Newtonsoft.Json.JsonProperty("updated_at")]
        public string UpdatedAt { get; set; }
        [Newtonsoft.Json.JsonProperty("is_on_demand")]
        public bool IsOnDemand { get; set; }
        [Newtonsoft.Json.JsonProperty("import_id")]
        public string ImportId { get; set; }
        /// <summary>
        /// The order's line items, one Product per entry; null when the key is missing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("products")]
        public List<Product> Products { get; set; }
        /// <summary>
        /// Shipping groups address and method, Payment holds the invoice lines plus a method
        /// string, and PaymentMethod below holds only a name.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("shipping")]
        public Shipping Shipping { get; set; }
        [Newtonsoft.Json.JsonProperty("payment")]
        public Payment Payment { get; set; }
        [Newtonsoft.Json.JsonProperty("invoice_link")]
        public string InvoiceLink { get; set; }
        [Newtonsoft.Json.JsonProperty("payment_method")]
        public PaymentMethod PaymentMethod { get; set; }
        [Newtonsoft.Json.JsonProperty("customer_note")]
        public string CustomerNote { get; set; }
        [Newtonsoft.Json.JsonProperty("return_policy")]
        public string ReturnPolicy { get; set; }
        [Newtonsoft.Json.JsonProperty("store_address")]
        public string StoreAddress { get; set; }
        [Newtonsoft.Json.JsonProperty("cod_confirmed")]
        public bool CodConfirmed { get; set; }
        [Newtonsoft.Json.JsonProperty("store_vat_settings")]
        public StoreVatSettings StoreVatSettings { get; set; }
        [Newtonsoft.Json.JsonProperty("products_sum_total_string")]
        public string ProductsSumTotalString { get; set; }
        /// <summary>
        /// Untyped like gift_card_details: a JSON null leaves it null, and any structured coupon
        /// data comes back as a JToken.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("coupon")]
        public object Coupon { get; set; }
        [Newtonsoft.Json.JsonProperty("zatca")]
        public Zatca Zatca { get; set; }
        /// <summary>
        /// Each element is deserialized as a JObject or a primitive rather than as a typed object.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("order_credit_notes")]
        public List<object> OrderCreditNotes { get; set; }
        [Newtonsoft.Json.JsonProperty("is_marketplace_order")]
        public bool IsMarketplaceOrder { get; set; }
    }

    // Order Status
    public class OrderStatus2
    {
        /// <summary>
        /// Holds the name/code pair that DisplayStatus also carries, without the id and color.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
        [Newtonsoft.Json.JsonProperty("code")]
        public string Code { get; set; }
    }

    // Display Status
    public class DisplayStatus
    {
        /// <summary>
        /// The id is an int here while Order.Id is a long. The color is kept as the raw string,
        /// with no format check.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public int Id { get; set; }
        [Newtonsoft.Json.JsonProperty("code")]
        public string Code { get; set; }
        [Newtonsoft.Json.JsonProperty("color")]
        public string Color { get; set; }
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
    }



    // Product inside an order
    public class Product
    {
        /// <summary>
        /// The product id is a string while order_product_id is a long, so the two cannot be
        /// compared directly; id and parent_id keep whatever identifier text the payload uses.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }
        [Newtonsoft.Json.JsonProperty("order_product_id")]
        public long OrderProductId { get; set; }
        [Newtonsoft.Json.JsonProperty("parent_id")]
        public string ParentId { get; set; }
        [Newtonsoft.Json.JsonProperty("parent_name")]
        public string ParentName { get; set; }
        [Newtonsoft.Json.JsonProperty("product_class")]
        public string ProductClass { get; set; }
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// Two-language text; see ShortDescription below.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("short_description")]
        public ShortDescription ShortDescription { get; set; }
        [Newtonsoft.Json.JsonProperty("sku")]
        public string Sku { get; set; }
        [Newtonsoft.Json.JsonProperty("barcode")]
        public string Barcode { get; set; }
        /// <summary>
        /// Custom fields are untyped, so each element arrives as a JObject or primitive.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("custom_fields")]
        public List<object> CustomFields { get; set; }
        [Newtonsoft.Json.JsonProperty("quantity")]
        public int Quantity { get; set; }
        [Newtonsoft.Json.JsonProperty("weight")]
        public Weight Weight { get; set; }
        [Newtonsoft.Json.JsonProperty("is_taxable")]
        public bool IsTaxable { get; set; }
        [Newtonsoft.Json.JsonProperty("is_discounted")]
        public bool IsDiscounted { get; set; }
        [Newtonsoft.Json.JsonProperty("meta")]
        public object Meta { get; set; }
        [Newtonsoft.Json.JsonProperty("is_external_product")]
        public bool IsExternalProduct { get; set; }
        [Newtonsoft.Json.JsonProperty("discounts")]
        public object Discounts { get; set; }
        /// <summary>
        /// Each price comes as a value plus a _string text form. The value is a double for most
        /// fields but a string for net_sale_price, gross_sale_price and tax_amount, so those need
        /// parsing before arithmetic.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("net_price_with_additions")]
        public double NetPriceWithAdditions { get; set; }
        [Newtonsoft.Json.JsonProperty("net_price_with_additions_string")]
        public string NetPriceWithAdditionsString { get; set; }
        [Newtonsoft.Json.JsonProperty("price_with_additions")]
        public double PriceWithAdditions { get; set; }
        [Newtonsoft.Json.JsonProperty("price_with_additions_string")]
        public string PriceWithAdditionsString { get; set; }
        [Newtonsoft.Json.JsonProperty("net_price")]
        public double NetPrice { get; set; }
        [Newtonsoft.Json.JsonProperty("net_price_string")]
        public string NetPriceString { get; set; }
        /// <summary>
        /// Declared string, so either a JSON string or a JSON number is accepted and kept as text.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("net_sale_price")]
        public string NetSalePrice { get; set; }
        [Newtonsoft.Json.JsonProperty("net_sale_price_string")]
        public string NetSalePriceString { get; set; }
        [Newtonsoft.Json.JsonProperty("net_additions_price")]
        public double NetAdditionsPrice { get; set; }
        [Newtonsoft.Json.JsonProperty("net_additions_price_string")]
        public string NetAdditionsPriceString { get; set; }
        [Newtonsoft.Json.JsonProperty("gross_price")]
        public double GrossPrice { get; set; }
        [Newtonsoft.Json.JsonProperty("gross_price_string")]
        public string GrossPriceString { get; set; }
        [Newtonsoft.Json.JsonProperty("gross_sale_price")]
        public string GrossSalePrice { get; set; }
        [Newtonsoft.Json.JsonProperty("gross_sale_price_string")]
        public string GrossSalePriceString { get; set; }
        /// <summary>
        /// price_before and total_before are the only nullable doubles on Product, so a JSON null
        /// is stored as null here. The same null in a plain double field such as price or total
        /// fails deserialization.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("price_before")]
        public double? PriceBefore { get; set; }
        [Newtonsoft.Json.JsonProperty("price_before_string")]
        public string PriceBeforeString { get; set; }
        [Newtonsoft.Json.JsonProperty("total_before")]
        public double? TotalBefore { get; set; }
        [Newtonsoft.Json.JsonProperty("total_before_string")]
        public string TotalBeforeString { get; set; }
        [Newtonsoft.Json.JsonProperty("gross_additions_price")]
        public double GrossAdditionsPrice { get; set; }
        [Newtonsoft.Json.JsonProperty("gross_additions_price_string")]
        public string GrossAdditionsPriceString { get; set; }
        [Newtonsoft.Json.JsonProperty("discount_percentage")]
        public double DiscountPercentage { get; set; }
        [Newtonsoft.Json.JsonProperty("tax_percentage")]
        public double TaxPercentage { get; set; }
        [Newtonsoft.Json.JsonProperty("tax_amount")]
        public string TaxAmount { get; set; }
        [Newtonsoft.Json.JsonProperty("tax_amount_string")]
        public string TaxAmountString { get; set; }
        [Newtonsoft.Json.JsonProperty("tax_amount_string_per_item")]
        public string TaxAmountStringPerItem { get; set; }
        [Newtonsoft.Json.JsonProperty("discounted_tax_amount")]
        public double DiscountedTaxAmount { get; set; }
        [Newtonsoft.Json.JsonProperty("discounted_tax_amount_string")]
        public string DiscountedTaxAmountString { get; set; }
        [Newtonsoft.Json.JsonProperty("discounted_tax_amount_string_per_item")]
        public string DiscountedTaxAmountStringPerItem { get; set; }
        /// <summary>
        /// Price, total and discounted_total all arrive precomputed; nothing here derives a total
        /// from price times quantity.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("price")]
        public double Price { get; set; }
        [Newtonsoft.Json.JsonProperty("price_string")]
        public string PriceString { get; set; }
        [Newtonsoft.Json.JsonProperty("additions_price")]
        public double AdditionsPrice { get; set; }
        [Newtonsoft.Json.JsonProperty("additions_price_string")]
        public string AdditionsPriceString { get; set; }
        [Newtonsoft.Json.JsonProperty("total")]
        public double Total { get; set; }
        [Newtonsoft.Json.JsonProperty("total_string")]
        public string TotalString { get; set; }
        [Newtonsoft.Json.JsonProperty("discounted_total")]
        public double DiscountedTotal { get; set; }
        [Newtonsoft.Json.JsonProperty("discounted_total_string")]
        public string DiscountedTotalString { get; set; }
        /// <summary>
        /// Null when the key is missing; each entry maps to a ProductImage.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("images")]
        public List<ProductImage> Images { get; set; }
        /// <summary>
        /// Options and inventory allocations are untyped lists, so their elements need runtime type
        /// checks.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("options")]
        public List<object> Options { get; set; }
        [Newtonsoft.Json.JsonProperty("inventory_allocations")]
        public List<object> InventoryAllocations { get; set; }
    }

    /// <summary>
    /// Two-language text keyed ar and en; a language missing from the JSON leaves its property
    /// null.
    /// </summary>
    public class ShortDescription
    {
        [Newtonsoft.Json.JsonProperty("ar")]
        public string Ar { get; set; }
        [Newtonsoft.Json.JsonProperty("en")]
        public string En { get; set; }
    }


    /// <summary>
    /// A weight is meaningful only together with its unit string. A JSON null value fails
    /// deserialization, since Value is a non-nullable double.
    /// </summary>
    public class Weight
    {
        [Newtonsoft.Json.JsonProperty("value")]
        public double Value { get; set; }
        [Newtonsoft.Json.JsonProperty("unit")]
        public string Unit { get; set; }
    }

    /// <summary>
    /// origin and the thumbs entries are kept as plain strings; Thumbs groups the five size
    /// variants.
    /// </summary>
    public class ProductImage
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }
        [Newtonsoft.Json.JsonProperty("origin")]
        public string Origin { get; set; }
        [Newtonsoft.Json.JsonProperty("thumbs")]
        public ImageThumbs Thumbs { get; set; }
    }

    /// <summary>
    /// Each size is a separate string, so a size absent from the payload stays null rather than
    /// falling back to another size.
    /// </summary>
    public class ImageThumbs
    {
        [Newtonsoft.Json.JsonProperty("fullSize")]
        public string FullSize { get; set; }
        [Newtonsoft.Json.JsonProperty("thumbnail")]
        public string Thumbnail { get; set; }
        [Newtonsoft.Json.JsonProperty("small")]
        public string Small { get; set; }
        [Newtonsoft.Json.JsonProperty("medium")]
        public string Medium { get; set; }
        [Newtonsoft.Json.JsonProperty("large")]
        public string Large { get; set; }
    }

    // Shipping
    public class Shipping
    {
        [Newtonsoft.Json.JsonProperty("address")]
        public ShippingAddress Address { get; set; }
        [Newtonsoft.Json.JsonProperty("method")]
        public ShippingMethod Method { get; set; }
    }

    /// <summary>
    /// formatted_address and short_address are ready-made strings alongside the street and district
    /// parts. Lat and lng are nullable, so a missing or null coordinate gives null instead of
    /// failing or becoming 0.
    /// </summary>
    public class ShippingAddress
    {
        [Newtonsoft.Json.JsonProperty("formatted_address")]
        public string FormattedAddress { get; set; }
        [Newtonsoft.Json.JsonProperty("street")]
        public string Street { get; set; }
        [Newtonsoft.Json.JsonProperty("district")]
        public string District { get; set; }
        [Newtonsoft.Json.JsonProperty("lat")]
        public double? Lat { get; set; }
        [Newtonsoft.Json.JsonProperty("lng")]
        public double? Lng { get; set; }
        [Newtonsoft.Json.JsonProperty("short_address")]
        public string ShortAddress { get; set; }
        [Newtonsoft.Json.JsonProperty("meta")]
        public object Meta { get; set; }
        /// <summary>
        /// City and country share the NamedEntity shape of a long id plus a name.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("city")]
        public NamedEntity City { get; set; }
        [Newtonsoft.Json.JsonProperty("country")]
        public NamedEntity Country { get; set; }
    }

    public class NamedEntity
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public long Id { get; set; }
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// tracking_number and estimated_delivery_time are free text; neither is parsed into a number
    /// or a time.
    /// </summary>
    public class ShippingMethod
    {
        [Newtonsoft.Json.JsonProperty("code")]
        public string Code { get; set; }
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
        [Newtonsoft.Json.JsonProperty("customer_display_name")]
        public string CustomerDisplayName { get; set; }
        [Newtonsoft.Json.JsonProperty("tracking_number")]
        public string TrackingNumber { get; set; }
        [Newtonsoft.Json.JsonProperty("estimated_delivery_time")]
        public string EstimatedDeliveryTime { get; set; }
    }

    // Payment
    public class Payment
    {
        /// <summary>
        /// The invoice summary lines; null when the key is missing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("invoice")]
        public List<InvoiceItem> Invoice { get; set; }
        [Newtonsoft.Json.JsonProperty("method")]
        public string Method { get; set; }
    }

    /// <summary>
    /// One invoice line identified by code. value and value_string are both strings, so e.g. a
    /// value of "115.00" must be parsed before it is summed.
    /// </summary>
    public class InvoiceItem
    {
        [Newtonsoft.Json.JsonProperty("code")]
        public string Code { get; set; }
        [Newtonsoft.Json.JsonProperty("value")]
        public string Value { get; set; }
        [Newtonsoft.Json.JsonProperty("value_string")]
        public string ValueString { get; set; }
        [Newtonsoft.Json.JsonProperty("title")]
        public string Title { get; set; }
    }

    public class PaymentMethod
    {
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
    }




    // Store VAT Settings
    public class StoreVatSettings
    {
        /// <summary>
        /// Id and vat_number are untyped, so they may arrive as null, a number or a string, and
        /// callers must check the runtime type.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public object Id { get; set; }
        [Newtonsoft.Json.JsonProperty("country")]
        public VatCountry Country { get; set; }
        /// <summary>
        /// A non-nullable double, so a JSON null here fails deserialization, as it does for
        /// other_countries_tax_percentage.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tax_percentage")]
        public double TaxPercentage { get; set; }
        [Newtonsoft.Json.JsonProperty("vat_number")]
        public object VatNumber { get; set; }
        [Newtonsoft.Json.JsonProperty("tax_registration_certificate")]
        public object TaxRegistrationCertificate { get; set; }
        /// <summary>
        /// An untyped list whose elements arrive as JObject or primitive values.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("settings")]
        public List<object> Settings { get; set; }
        [Newtonsoft.Json.JsonProperty("is_certificate_visible")]
        public bool IsCertificateVisible { get; set; }
        [Newtonsoft.Json.JsonProperty("is_vat_number_visible")]
        public bool IsVatNumberVisible { get; set; }
        [Newtonsoft.Json.JsonProperty("can_use_vat")]
        public bool CanUseVat { get; set; }
        [Newtonsoft.Json.JsonProperty("vat_activate")]
        public bool VatActivate { get; set; }
        [Newtonsoft.Json.JsonProperty("is_vat_self_paid")]
        public bool IsVatSelfPaid { get; set; }
        /// <summary>
        /// These booleans default to false when their keys are absent, which cannot be told apart
        /// from an explicit false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("is_vat_included_in_product_price")]
        public bool IsVatIncludedInProductPrice { get; set; }
        [Newtonsoft.Json.JsonProperty("is_shipping_fee_included_in_vat")]
        public bool IsShippingFeeIncludedInVat { get; set; }
        [Newtonsoft.Json.JsonProperty("other_countries_tax_percentage")]
        public double OtherCountriesTaxPercentage { get; set; }
    }



}
