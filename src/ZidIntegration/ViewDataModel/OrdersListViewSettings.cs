/*
 * Models two order-related payloads for JSON binding: the column layout of an orders list view,
 * and a list of order statuses wrapped in a code, message and payload envelope. JsonProperty
 * attributes map the snake_case keys onto PascalCase properties in the settings class, while the
 * status types bind because their property names match the keys directly.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ZidIntegration.ViewDataModel
{
    public class OrdersListViewSettings
    {
        /// <summary>
        /// Column entries are typed object, so Newtonsoft accepts whatever JSON shape arrives.
        /// Nested objects or arrays are kept as JToken values and scalars as their primitive types.
        /// </summary>
        [JsonProperty("order_number_column")]
        public object OrderNumberColumn { get; set; }

        [JsonProperty("customer_column")]
        public object CustomerColumn { get; set; }

        [JsonProperty("created_at_column")]
        public object CreatedAtColumn { get; set; }

        [JsonProperty("updated_at_column")]
        public object UpdatedAtColumn { get; set; }

        [JsonProperty("source_column")]
        public object SourceColumn { get; set; }

        [JsonProperty("marketing_source_column")]
        public object MarketingSourceColumn { get; set; }

        [JsonProperty("shipping_method_column")]
        public object ShippingMethodColumn { get; set; }

        [JsonProperty("payment_method_column")]
        public object PaymentMethodColumn { get; set; }

        [JsonProperty("customer_note_column")]
        public object CustomerNoteColumn { get; set; }

        [JsonProperty("tags_column")]
        public object TagsColumn { get; set; }

        [JsonProperty("order_status_column")]
        public object OrderStatusColumn { get; set; }

        [JsonProperty("payment_status_column")]
        public object PaymentStatusColumn { get; set; }

        [JsonProperty("totals_column")]
        public object TotalsColumn { get; set; }

        /// <summary>
        /// Unlike the column entries, this is a bool, so a missing key leaves it false.
        /// </summary>
        [JsonProperty("action_buttons")]
        public bool ActionButtons { get; set; }

        [JsonProperty("all_columns")]
        public object AllColumns { get; set; }

        [JsonProperty("order_number")]
        public object OrderNumber { get; set; }
    }

    public class OrderStatusesResponse
    {
        public string code { get; set; }
        public string message { get; set; }
        public List<OrderStatus> payload { get; set; }
    }

    public class OrderStatus
    {
        public int id { get; set; }
        public string status { get; set; }
        public string code { get; set; }
        public bool is_customizable { get; set; }
        /// <summary>
        /// Elements are untyped, so callers must inspect each one themselves.
        /// </summary>
        public List<object> sub_statuses { get; set; }
    }
}
