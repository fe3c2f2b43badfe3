/*
 * Binds a tax-settings reply: a status and message envelope around TaxSettings, whose flags say
 * whether VAT applies and how it combines with product prices and shipping fees.
 */
using System.Collections.Generic;

namespace ZidIntegration.ViewDataModel
{
    public class TaxSettingsResponse
    {
        public string status { get; set; }
        public TaxSettings tax_settings { get; set; }
        public ResponseMessage message { get; set; }
    }

    public class TaxSettings
    {
        public bool can_use_vat { get; set; }
        public bool vat_activate { get; set; }
        public bool is_vat_self_paid { get; set; }
        public bool is_vat_included_in_product_price { get; set; }
        public bool is_shipping_fee_included_in_vat { get; set; }
        /// <summary>
        /// A value type, so an absent key binds as 0.
        /// </summary>
        public double other_countries_tax_percentage { get; set; }
        public List<object> countries { get; set; }
    }
}
