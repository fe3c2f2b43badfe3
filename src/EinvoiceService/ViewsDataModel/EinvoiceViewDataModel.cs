/*
 * Holds a flat set of e-invoice settings as strings: account and endpoint details, sender identity
 * and address, tax-system options, material and item code defaults, a sync start date, serial
 * number and stage, and a group of SAR_ values. Every member starts as empty text, so a setting
 * that was never read in is empty rather than null. Members whose names suggest a length, a date
 * or a flag, such as EINVOICE_TAXNUMLENGTH, EINVOICE_DATESTARTSYNC or SAR_GENERATECERTIFICATE, are
 * still strings. Each consumer parses them itself and must handle the empty default; for example,
 * int.TryParse("") returns false.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EinvoiceService.ViewsDataModel
{
    public class EinvoiceViewDataModel
    {
        public string EINVOICE_ACCOUNT { get; set; } = "";
        public string EINVOICE_PASSWORD { get; set; } = "";
        public string EINVOICE_URL { get; set; } = "";
        public string EINVOICE_SENDERWEBSITE { get; set; } = "";
        public string EINVOICE_SENDERVKN { get; set; } = "";
        public string EINVOICE_SENDERNAME { get; set; } = "";
        public string EINVOICE_SENDERBUILDING { get; set; } = "";
        public string EINVOICE_SENDERCITY { get; set; } = "";
        public string EINVOICE_SENDERCOUNTRYCODE { get; set; } = "";
        public string EINVOICE_SENDERCOUNTRY { get; set; } = "";
        public string EINVOICE_SENDERMOBILE { get; set; } = "";
        public string EINVOICE_SENDERMAIL { get; set; } = "";
        public string EINVOICE_TAXSYSTEM { get; set; } = "";
        public string EINVOICE_TAXNUMLENGTH { get; set; } = "";
        public string EINVOICE_EGYPTMATTYPE { get; set; } = "";
        public string EINVOICE_EGYPTITEMCODE { get; set; } = "";
        public string EINVOICE_EGYPTMATDEFAULT { get; set; } = "";
        public string EINVOICE_EGYPTMATDEFAULTCODE { get; set; } = "";
        public string EINVOICE_DATESTARTSYNC { get; set; } = "";
        public string EINVOICE_SERIALNUMBER { get; set; } = "";
        public string EINVOICE_STAGE { get; set; } = "";
        /// <summary>
        /// The SAR_ members form their own group. Like the rest, they are plain strings with no
        /// format checking here.
        /// </summary>
        public string SAR_COMMONNAME { get; set; } = "";
        public string SAR_SERIALNUMBER { get; set; } = "";
        public string SAR_VATNUMBER { get; set; } = "";
        public string SAR_ORGANIZATIONNAME { get; set; } = "";
        public string SAR_ORGANIZATIONUNITNAME { get; set; } = "";
        public string SAR_INVOICETYPE { get; set; } = "";
        public string SAR_LOCATION { get; set; } = "";
        public string SAR_BUSINESSCATEGORY { get; set; } = "";
        public string SAR_OTP { get; set; } = "";
        public string SAR_GENERATECERTIFICATE { get; set; } = "";
    }
}
