/*
 * Holds a subscription's state and credentials, and the parameters naming one subscription.
 * userCount is a JValue, so it keeps whatever JSON scalar arrived; OId starts as an empty list and
 * the strings start empty, never null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace ClassLibrary
{
    public class Subscribe
    {
        public Guid ApplicationsId { get; set; }
        public bool? IsActive { get; set; }
        public List<int> OId { get; set; } = new List<int>();
        public double minorVersion { get; set; }
        public JValue userCount { get; set; }
        public string email { get; set; } = "";
        public string clientId { get; set; } = "";
        public string secretKey { get; set; } = "";
        public string callBackUrl { get; set; } = "";
    }

    public class SubscribeParams
    {
        public Guid AppId { get; set; }
        public string SubscriptionName { get; set; } = "";
        public Guid SubscriptionId { get; set; }
        public string SubscriptionDomainName { get; set; } = "";
    }
}
