/*
 * Maps a subscription JSON payload through Newtonsoft attributes: SubscriptionsResponse wraps a
 * status string and one SubscriptionData object that holds the plan, store and billing fields.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace ZidIntegration.ViewDataModel
{
    public class SubscriptionsResponse
    {
        [Newtonsoft.Json.JsonProperty("status")]
        public string Status { get; set; }
        [Newtonsoft.Json.JsonProperty("subscription")]
        public SubscriptionData Subscription { get; set; }
    }

    public class SubscriptionData
    {
        [Newtonsoft.Json.JsonProperty("app_id")]
        public long AppId { get; set; }
        [Newtonsoft.Json.JsonProperty("store_id")]
        public long StoreId { get; set; }
        [Newtonsoft.Json.JsonProperty("store_url")]
        public string StoreUrl { get; set; }
        [Newtonsoft.Json.JsonProperty("plan_name")]
        public string PlanName { get; set; }
        [Newtonsoft.Json.JsonProperty("subscription_status")]
        public string SubscriptionStatus { get; set; }
        /// <summary>
        /// Start and end dates stay unparsed strings, with no format or time zone assumed.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("start_date")]
        public string StartDate { get; set; }
        [Newtonsoft.Json.JsonProperty("end_date")]
        public string EndDate { get; set; }
        [Newtonsoft.Json.JsonProperty("merchant_phone_no")]
        public string MerchantPhoneNo { get; set; }
        [Newtonsoft.Json.JsonProperty("merchant_email")]
        public string MerchantEmail { get; set; }
        /// <summary>
        /// Typed int rather than bool, so callers compare it with a number.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("is_usage_based")]
        public int IsUsageBased { get; set; }
        /// <summary>
        /// Non-nullable doubles, so a JSON null in either field fails deserialization.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pending_charges")]
        public double PendingCharges { get; set; }
        [Newtonsoft.Json.JsonProperty("settled_charges")]
        public double SettledCharges { get; set; }
        /// <summary>
        /// Charges are untyped; each element arrives as a JObject or primitive value.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("charges")]
        public List<object> Charges { get; set; }
    }
}
