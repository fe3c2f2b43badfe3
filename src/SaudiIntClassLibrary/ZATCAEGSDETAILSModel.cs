/*
 * Keeps the stored state for one registered invoicing unit: its base URL, key and CSR text,
 * request ID, tokens and secrets for both compliance and production, the last counter and hash
 * values, and a QR code. Most strings start empty.
 */
using System;
using Microsoft.Extensions.Logging;
using System.Xml.Serialization;

namespace SaudiIntClassLibrary
{
    public class ZATCAEGSDETAILSModel
    {

        /// <summary>
        /// ID is left null by the constructor, while every other string starts empty and BillID
        /// stays Guid.Empty.
        /// </summary>
        public string? ID { get; set; }
        public string? BaseUrl { get; set; }
        public Int32 Number { get; set; }
        public Guid BillID { get; set; }
        public string? CommercialRegistrationNum { get; set; }
        public string? PRIVATE_KEY { get; set; }
        public string? EncodePUBLIC_KEY { get; set; }
        public string? EncodeCSR { get; set; }
        public string? REQUEST_ID { get; set; }
        public string? SCRET { get; set; }
        public string? BINARY_TOKEN { get; set; }
        public double LAST_ICV { get; set; }
        public string? LAST_PIH { get; set; }
        public string? PIH_Content { get; set; }
        /// <summary>
        /// The production token, secret and certificate have their own fields, separate from
        /// BINARY_TOKEN and SCRET, so both sets can be held at once.
        /// </summary>
        public string? BINARY_TOKEN_PRODUCTION { get; set; }
        public string? SCRET_PRODUCTION { get; set; }
        public string? CERT_PRODUCTION { get; set; }
        public string? QRCode { get; set; }

        public ZATCAEGSDETAILSModel()
        {
            BaseUrl = "";
             Number = 0;
             CommercialRegistrationNum = "";
             PRIVATE_KEY = "";
             EncodePUBLIC_KEY = "";
             EncodeCSR = "";
             REQUEST_ID = "";
             SCRET = "";
             BINARY_TOKEN = "";
             LAST_ICV = 0;
             LAST_PIH = "";
             PIH_Content = "";
             BINARY_TOKEN_PRODUCTION = "";
             SCRET_PRODUCTION = "";
             CERT_PRODUCTION = "";
             QRCode = "";
        }

    }

}
