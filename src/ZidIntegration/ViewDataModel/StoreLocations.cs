/*
 * Describes a store location as the API returns it. It nests a City2 that in turn carries a
 * Country, and holds latitude and longitude in Coordinates. Property names match the JSON keys
 * exactly, so no attributes are needed.
 */
using System.Collections.Generic;
using ZidIntegration.ViewDataModel;

namespace ZidIntegration.ViewDataModel
{
    public class StoreLocation
    {
        /// <summary>
        /// The location id is a string, unlike the integer ids of City2 and Country.
        /// </summary>
        public string id { get; set; }
        public string name { get; set; }
        public City2 city { get; set; }
        public string type { get; set; }
        public Coordinates coordinates { get; set; }
        public string full_address { get; set; }
        public string short_address { get; set; }
        public string district { get; set; }
        public string street { get; set; }
        /// <summary>
        /// Typed object, so any JSON value here, including null, binds without a conversion step.
        /// </summary>
        public object fulfillment_priority { get; set; }
        public bool is_default { get; set; }
        public bool is_private { get; set; }
        public bool is_enabled { get; set; }
        public bool has_stocks { get; set; }
        public List<string> channels { get; set; }
        public object meta { get; set; }
        public List<object> linked_users { get; set; }
    }

    public class City2
    {
        public int id { get; set; }
        public string name { get; set; }
        public string ar_name { get; set; }
        public Country country { get; set; }
        public string country_code { get; set; }
    }

    public class Country
    {
        public int id { get; set; }
        public string name { get; set; }
        public string ar_name { get; set; }
        public string iso_code_2 { get; set; }
        public string iso_code_3 { get; set; }
        public string code { get; set; }
    }

    public class Coordinates
    {
        /// <summary>
        /// Doubles, so a missing coordinate binds as 0 rather than null.
        /// </summary>
        public double latitude { get; set; }
        public double longitude { get; set; }
    }
}
