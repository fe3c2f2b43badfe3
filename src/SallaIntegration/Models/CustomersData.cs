/*
 * Serializes only first_name; CustID is JsonIgnore'd, so it is kept locally and never read from or
 * written to JSON.
 */
using System;
using Newtonsoft.Json;

namespace SallaIntegration.Models
{
    public class CustomersData
    {
        public string first_name { get; set; } = string.Empty;
        [JsonIgnore]
        public Guid CustID { get; set; } = Guid.Empty;
    }
}
