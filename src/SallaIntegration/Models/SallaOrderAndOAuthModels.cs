/*
 * Defines the JSON shapes that Newtonsoft.Json fills from a paginated store API: order lists, a
 * single order's details and customer lists. It also defines OAuth2 settings and token holders.
 * OrdersData mixes members read from the response with JsonIgnore'd voucher members that
 * deserialization skips, so those keep their initial values until other code assigns them. Every
 * reference-typed member starts as a new instance or a string. A response that omits a member
 * therefore still yields non-null nested objects and lists.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace SallaIntegration.Models
{
    #region Salla Client
    public class OrdersData
    {
        /// <summary>
        /// Nullable but initialised to 0, so an order whose JSON lacks id reads as 0 rather than
        /// null.
        /// </summary>
        public int? id { get; set; } = 0;

        public int? reference_id { get; set; }= 0;

        /// <summary>
        /// Named date but typed updated_at, whose own member is also date, so the timestamp sits at
        /// date.date in the JSON.
        /// </summary>
        public updated_at date { get; set; }= new updated_at();

        /// <summary>
        /// The C# name is capitalised while the other members are lower case; matching still
        /// succeeds because Newtonsoft compares property names case-insensitively by default.
        /// </summary>
        public OrdersStatus Status { get; set; }= new OrdersStatus();

        public string payment_method { get; set; }= string.Empty;

        public string currency { get; set; }= string.Empty;

        public OrdersAmounts amounts { get; set; }= new OrdersAmounts();

        public Shipping shipping { get; set; }= new Shipping();
        public CustomersData customer { get; set; }= new CustomersData();
        /// <summary>
        /// Starts as an empty list, so iterating items is safe when the JSON has no items member.
        /// </summary>
        public List<OrdersItems> items { get; set; }= new List<OrdersItems>();
        /// <summary>
        /// bank goes through a custom converter instead of the default object mapping, so its
        /// accepted JSON shapes depend on that converter.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(SallaInts.SallaIntSqlQuery.SingleOrEmptyArrayConverter<OrdersBank>))]
        public OrdersBank bank { get; set; }= new OrdersBank();


        #region Daldatra VoucherDetails
        /// <summary>
        /// Skipped by Newtonsoft in both directions, so this member always stays "1" unless code
        /// sets it after deserialization.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string invoice_number { get; set; } = "1";

        /// <summary>
        /// Not ignored, so a uuid in the JSON overwrites the Guid.Empty default.
        /// </summary>
        public Guid? uuid { get; set; } = Guid.Empty;

        public string Type { get; set; } = "";
        /// <summary>
        /// Read from the JSON when present; otherwise it stays the string "0", not a number.
        /// </summary>
        public string invoice_reference_id { get; set; } = "0";
        /// <summary>
        /// This and the following ignored members start as Guid.Empty or 0 and are filled only by
        /// code outside deserialization.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public Guid? BillID { get; set; } = Guid.Empty;
        [Newtonsoft.Json.JsonIgnore]
        public Guid? AccAccountID { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public Guid? StoreID { get; set; } = Guid.Empty;
        [Newtonsoft.Json.JsonIgnore]
        public Guid? CostJobID { get; set; } = Guid.Empty;
        [Newtonsoft.Json.JsonIgnore]
        public double? Number { get; set; } = 0;
        [Newtonsoft.Json.JsonIgnore]
        public string Notes { get; set; } = "";
        [Newtonsoft.Json.JsonIgnore]
        public int? PayType { get; set; } = 0;
        [Newtonsoft.Json.JsonIgnore]
        public int? IsPosted { get; set; } = 0;
        [Newtonsoft.Json.JsonIgnore]
        public double? ItemsDisc { get; set; } = 0;
        [Newtonsoft.Json.JsonIgnore]
        public double? ItemsExtra { get; set; } = 0;
        [Newtonsoft.Json.JsonIgnore]
        public double? Totaldisc { get; set; } = 0;
        [Newtonsoft.Json.JsonIgnore]
        public double? TotalExtra { get; set; } = 0;
        [Newtonsoft.Json.JsonIgnore]
        public double? TotalVAT { get; set; } = 0; 
        #endregion

    }
    /// <summary>
    /// Wraps one order under data, for single-order responses.
    /// </summary>
    public class Order_Details_Response
    {
        public int? status { get; set; } = 0;
        public bool? success { get; set; } = false;
        public OrdersData data { get; set; } = new OrdersData();
    }
    /// <summary>
    /// Wraps a page of orders together with its paging counters.
    /// </summary>
    public class Order_Response
    {
        public int? status { get; set; } = 0;
        public bool? success { get; set; } = false;
        public List<OrdersData> data { get; set; } = new List<OrdersData>();
        public Pagination pagination { get; set; } = new Pagination();

    }
    /// <summary>
    /// Its default is the time the object is built, so an order without a date looks stamped with
    /// its load time.
    /// </summary>
    public class updated_at
    {
        public DateTime date { get; set; } = DateTime.Now;
    }
    /// <summary>
    /// Counters are doubles, so code using them as page indexes must convert them.
    /// </summary>
    public class Pagination
    {
        public double? count { get; set; } = 0;
        public double? total { get; set; } = 0;
        public double? perPage { get; set; } = 0;
        public double? currentPage { get; set; } = 0;
        public double? totalPages { get; set; } = 0;
    }
    public class CustomersResponse
    {
        public double? status { get; set; } = 0;
        /// <summary>
        /// Unlike the order wrappers, success defaults to true when the JSON omits it.
        /// </summary>
        public bool? success { get; set; } = true;
        public List<CustomersData> data { get; set; }= new List<CustomersData>();
        public Pagination pagination { get; set; }= new Pagination();
    }

    #endregion

    #region old
    public class SallaOAuth2
    {
        public string client_id { get; set; } = "YOUR_CLIENT_ID";
        public string client_secret { get; set; } = "YOUR_CLIENT_SECRET";
        public string redirectUri { get; set; } = "http://localhost:8081/";
        public string authorizationEndpoint { get; set; } = "https://accounts.salla.sa/oauth2/auth";
        public string tokenEndpoint { get; set; } = "https://accounts.salla.sa/oauth2/token";
    }
    public class OAuth2TokenData
    {
        /// <summary>
        /// A new instance carries its construction time as the expiry.
        /// </summary>
        public DateTime? expires_at { get; set; } = DateTime.Now;
        public string BaseUrl { get; set; } = "https://api.salla.dev/admin/v2";
        /// <summary>
        /// A public field, not a property; the constructor fills it so it is never null on a new
        /// instance.
        /// </summary>
        public OAuth2Response OAuth2Responseobj;
        public OAuth2TokenData()
        {
            OAuth2Responseobj = new OAuth2Response();
        }
    }
    
    public class OAuth2Response
    {
        public string access_token { get; set; } = "";
        public string refresh_token { get; set; } = "";
    }
    #endregion
}
