/*
 * Maps a Zid customer from JSON, with its city as a nested object. CustID is JsonIgnore'd, so it
 * never travels in JSON, and ResponseMessage is an empty class.
 */
using System;
using Newtonsoft.Json;

namespace ZidIntegration.ViewDataModel
{
    public class ZidCustomers
    {
        public long id { get; set; }
        public string name { get; set; }
        public string mobile { get; set; }
        public string email { get; set; }
        public string type { get; set; }
        public string tax_number { get; set; }
        public string commercial_registration { get; set; }
        public ZidCustomerCity city { get; set; }
        [JsonIgnore]
        public Guid CustID { get; set; }
    }

    public class ResponseMessage
    {
    }
}
