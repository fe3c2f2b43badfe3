/*
 * Maps several store-configuration fragments from snake_case JSON onto PascalCase properties via
 * JsonProperty. The fragments are a VAT country with a bilingual name, a ZATCA QR payload, button
 * colours for default, hover and pressed states, and printed-invoice options. Apart from
 * VatCountry nesting LocalizedName, the types don't reference one another, so each can be
 * deserialized on its own.
 */
using Newtonsoft.Json;

namespace ZidIntegration.ViewDataModel
{
    public class VatCountry
    {
        /// <summary>
        /// Typed object, so the id binds whether the JSON sends a number or a string. An integer
        /// arrives as a long and a string as a string, and callers must handle either at run time.
        /// </summary>
        [JsonProperty("id")]
        public object Id { get; set; }

        [JsonProperty("name")]
        public LocalizedName Name { get; set; }

        [JsonProperty("iso_code_2")]
        public string IsoCode2 { get; set; }

        [JsonProperty("iso_code_3")]
        public string IsoCode3 { get; set; }
    }

    /// <summary>
    /// Holds the Arabic and English forms of one name, and either may be null when its key is
    /// absent.
    /// </summary>
    public class LocalizedName
    {
        [JsonProperty("ar")]
        public string Ar { get; set; }

        [JsonProperty("en")]
        public string En { get; set; }
    }

    public class Zatca
    {
        /// <summary>
        /// Kept as the raw string from the payload, and nothing here parses it.
        /// </summary>
        [JsonProperty("qr_code_data")]
        public string QrCodeData { get; set; }
    }

    /// <summary>
    /// Colour values are plain strings with no parsing or validation. There is one for each
    /// combination of button state and part.
    /// </summary>
    public class StoreColors
    {
        [JsonProperty("btn_pressed_border_color")]
        public string BtnPressedBorderColor { get; set; }

        [JsonProperty("btn_pressed_text_color")]
        public string BtnPressedTextColor { get; set; }

        [JsonProperty("btn_pressed_background_color")]
        public string BtnPressedBackgroundColor { get; set; }

        [JsonProperty("btn_hover_background_color")]
        public string BtnHoverBackgroundColor { get; set; }

        [JsonProperty("btn_default_border_color")]
        public string BtnDefaultBorderColor { get; set; }

        [JsonProperty("btn_default_text_color")]
        public string BtnDefaultTextColor { get; set; }

        [JsonProperty("btn_default_background_color")]
        public string BtnDefaultBackgroundColor { get; set; }
    }

    public class PrintedInvoiceSettings
    {
        /// <summary>
        /// Each is_* flag is a non-nullable bool, so a key missing from the payload reads as false,
        /// the same as an explicit false.
        /// </summary>
        [JsonProperty("is_zid_invoice_generation_enabled")]
        public bool IsZidInvoiceGenerationEnabled { get; set; }

        [JsonProperty("is_tax_number_active")]
        public bool IsTaxNumberActive { get; set; }

        [JsonProperty("is_return_policy_active")]
        public bool IsReturnPolicyActive { get; set; }

        [JsonProperty("is_products_weight_active")]
        public bool IsProductsWeightActive { get; set; }

        [JsonProperty("is_products_image_active")]
        public bool IsProductsImageActive { get; set; }

        [JsonProperty("is_barcode_active")]
        public bool IsBarcodeActive { get; set; }

        [JsonProperty("is_qr_code_active")]
        public bool IsQrCodeActive { get; set; }

        [JsonProperty("is_expected_time_active")]
        public bool IsExpectedTimeActive { get; set; }

        [JsonProperty("is_store_address_active")]
        public bool IsStoreAddressActive { get; set; }

        [JsonProperty("is_vat_settings_active")]
        public bool IsVatSettingsActive { get; set; }

        [JsonProperty("is_sku_active")]
        public bool IsSkuActive { get; set; }

        [JsonProperty("is_thanks_msg_active")]
        public bool IsThanksMsgActive { get; set; }

        [JsonProperty("is_order_status_active")]
        public bool IsOrderStatusActive { get; set; }

        [JsonProperty("is_discount_coupon_active")]
        public bool IsDiscountCouponActive { get; set; }

        [JsonProperty("config_logo")]
        public string ConfigLogo { get; set; }

        /// <summary>
        /// Business details are typed object, so they bind whatever JSON arrives, including null,
        /// or a nested object held as a JToken.
        /// </summary>
        [JsonProperty("store_business_address")]
        public object StoreBusinessAddress { get; set; }

        [JsonProperty("store_business_name")]
        public object StoreBusinessName { get; set; }

        [JsonProperty("store_business_type")]
        public object StoreBusinessType { get; set; }

        [JsonProperty("commercial_number")]
        public object CommercialNumber { get; set; }

        [JsonProperty("is_payment_stamp_active")]
        public bool IsPaymentStampActive { get; set; }

        [JsonProperty("is_order_notifications_enabled")]
        public bool IsOrderNotificationsEnabled { get; set; }

        [JsonProperty("is_owner_email_notifications_enabled")]
        public bool IsOwnerEmailNotificationsEnabled { get; set; }

        [JsonProperty("is_product_description_active")]
        public bool IsProductDescriptionActive { get; set; }
    }
}
