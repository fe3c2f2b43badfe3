/*
 * Binding shapes for a customer listing: CustomersResponse holds the list of ZidCustomers with
 * overall and active or inactive counts, and ZidCustomerCity describes a city with its country and
 * region ids.
 */
using System.Collections.Generic;

namespace ZidIntegration.ViewDataModel
{
    public class CustomersResponse
    {
        /// <summary>
        /// Starts as an empty list, so it stays non-null when the customers key is absent from the
        /// payload.
        /// </summary>
        public List<ZidCustomers> customers { get; set; } = new List<ZidCustomers>();
        public int grand_total { get; set; }
        public int total_customers_count { get; set; }
        public int active_customers_count { get; set; }
        public int inactive_customers_count { get; set; }
    }

    public class ZidCustomerCity
    {
        public long id { get; set; }
        public long national_id { get; set; }
        public string name { get; set; }
        public int priority { get; set; }
        public long country_id { get; set; }
        public string country_name { get; set; }
        public string country_code { get; set; }
        public string ar_name { get; set; }
        public string en_name { get; set; }
        /// <summary>
        /// Nullable, so a city without a parent keeps null instead of 0.
        /// </summary>
        public long? parent_id { get; set; }
        public long region_id { get; set; }
    }
}
