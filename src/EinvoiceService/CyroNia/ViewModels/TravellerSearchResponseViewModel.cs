/*
 * Shapes the JSON body returned for a traveller search, binding each PascalCase field through
 * JsonPropertyName. The root type carries identity, address, trip and contact data, and it nests a
 * residence document, a travel document, payment info, aggregation details and opt-ins, each as
 * its own type. Its dates and numeric codes are nullable, so a null or missing value leaves them
 * null instead of failing deserialization. The Shop, Campaigns and Prompts fields stay untyped.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace EinvoiceService.CyroNia.ViewModels
{
    /// <summary>
    /// View model for traveller search response
    /// </summary>
    public class TravellerSearchResponseViewModel
    {
        [JsonPropertyName("LastName")]
        public string LastName { get; set; }

        [JsonPropertyName("FirstName")]
        public string FirstName { get; set; }

        [JsonPropertyName("Title")]
        public string Title { get; set; }

        [JsonPropertyName("DateOfBirth")]
        public DateTime? DateOfBirth { get; set; }

        [JsonPropertyName("StatusOfResidence")]
        public string StatusOfResidence { get; set; }

        [JsonPropertyName("Gender")]
        public string Gender { get; set; }

        [JsonPropertyName("Nationality")]
        public string Nationality { get; set; }

        /// <summary>
        /// Null when the payload omits the object, so callers must check it before reading its
        /// members.
        /// </summary>
        [JsonPropertyName("ResidenceDocumentResponse")]
        public ResidenceDocumentViewModel ResidenceDocumentResponse { get; set; }

        [JsonPropertyName("Address")]
        public string Address { get; set; }

        [JsonPropertyName("City")]
        public string City { get; set; }

        [JsonPropertyName("Zip")]
        public string Zip { get; set; }

        [JsonPropertyName("State")]
        public string State { get; set; }

        /// <summary>
        /// Nullable, unlike LookupInfoViewModel.CountryCode, so a traveller with no country code
        /// comes back as null rather than zero.
        /// </summary>
        [JsonPropertyName("CountryCode")]
        public int? CountryCode { get; set; }

        [JsonPropertyName("CountryName")]
        public string CountryName { get; set; }

        [JsonPropertyName("PortOfEntry")]
        public string PortOfEntry { get; set; }

        [JsonPropertyName("ArrivalDate")]
        public DateTime? ArrivalDate { get; set; }

        [JsonPropertyName("DepartureDate")]
        public DateTime? DepartureDate { get; set; }

        [JsonPropertyName("FinalDestinationCountryCode")]
        public int? FinalDestinationCountryCode { get; set; }

        [JsonPropertyName("FinalDestinationCountryName")]
        public string FinalDestinationCountryName { get; set; }

        [JsonPropertyName("EmailAddress")]
        public string EmailAddress { get; set; }

        [JsonPropertyName("MobileNumber")]
        public string MobileNumber { get; set; }

        [JsonPropertyName("PassportNumISOCode")]
        public int? PassportNumISOCode { get; set; }

        [JsonPropertyName("IdentityCardNumber")]
        public string IdentityCardNumber { get; set; }

        /// <summary>
        /// A null ProfileId keeps a missing profile apart from the value zero.
        /// </summary>
        [JsonPropertyName("ProfileId")]
        public long? ProfileId { get; set; }

        [JsonPropertyName("PaymentInfo")]
        public PaymentInfoViewModel  PaymentInfo { get; set; }

        /// <summary>
        /// Typed as object, so System.Text.Json stores whatever arrives as a JsonElement; it is not
        /// bound to ShopViewModel.
        /// </summary>
        [JsonPropertyName("Shop")]
        public object Shop { get; set; }

        [JsonPropertyName("TaxRegistrationNumber")]
        public string TaxRegistrationNumber { get; set; }

        [JsonPropertyName("TravelDocumentResponse")]
        public TravelDocumentViewModel TravelDocumentResponse { get; set; }

        /// <summary>
        /// List elements are JsonElement values for the same reason.
        /// </summary>
        [JsonPropertyName("Campaigns")]
        public List<object> Campaigns { get; set; }

        [JsonPropertyName("Prompts")]
        public List<object> Prompts { get; set; }

        [JsonPropertyName("TouristTravelDocumentLandingType")]
        public string TouristTravelDocumentLandingType { get; set; }

        /// <summary>
        /// AggregationDetails and OptIns are typed lists, unlike Campaigns and Prompts, and stay
        /// null when absent.
        /// </summary>
        [JsonPropertyName("AggregationDetails")]
        public List<AggregationDetailViewModel> AggregationDetails { get; set; }

        [JsonPropertyName("OptIns")]
        public List<OptInViewModel> OptIns { get; set; }
    }

    /// <summary>
    /// The expiry, issue and emigration dates are nullable, so any of them may be absent on the
    /// same document.
    /// </summary>
    public class ResidenceDocumentViewModel
    {
        [JsonPropertyName("ResidenceDocumentNumber")]
        public string ResidenceDocumentNumber { get; set; }

        [JsonPropertyName("ResidenceDocumentType")]
        public string ResidenceDocumentType { get; set; }

        [JsonPropertyName("ResidenceDocumentExpiryDate")]
        public DateTime? ResidenceDocumentExpiryDate { get; set; }

        [JsonPropertyName("ResidenceDocumentIssuedDate")]
        public DateTime? ResidenceDocumentIssuedDate { get; set; }

        [JsonPropertyName("ResidenceDocumentIssuedBy")]
        public string ResidenceDocumentIssuedBy { get; set; }

        [JsonPropertyName("DocumentICAOCode")]
        public string DocumentICAOCode { get; set; }

        [JsonPropertyName("NationalityICAOCode")]
        public string NationalityICAOCode { get; set; }

        [JsonPropertyName("EmigrationDate")]
        public DateTime? EmigrationDate { get; set; }
    }

    /// <summary>
    /// All four flags default to false when the JSON omits them.
    /// </summary>
    public class PaymentTargetCapabilitiesViewModel
    {
        [JsonPropertyName("IsCreditable")]
        public bool IsCreditable { get; set; }

        [JsonPropertyName("IsReversible")]
        public bool IsReversible { get; set; }

        [JsonPropertyName("IsDebitable")]
        public bool IsDebitable { get; set; }

        [JsonPropertyName("IsReusable")]
        public bool IsReusable { get; set; }
    }

    public class AggregationDetailViewModel
    {
        [JsonPropertyName("Source")]
        public string Source { get; set; }

        /// <summary>
        /// Non-nullable long: a JSON null here makes System.Text.Json throw, while a missing field
        /// leaves zero.
        /// </summary>
        [JsonPropertyName("Tpid")]
        public long Tpid { get; set; }
    }

    public class OptInViewModel
    {
        [JsonPropertyName("Type")]
        public string Type { get; set; }

        /// <summary>
        /// A missing Value reads as false, so an absent flag cannot be told apart from an explicit
        /// false.
        /// </summary>
        [JsonPropertyName("Value")]
        public bool Value { get; set; }

        /// <summary>
        /// Both timestamps are nullable and stay null when the source omits them.
        /// </summary>
        [JsonPropertyName("CreatedDatetime")]
        public DateTime? CreatedDatetime { get; set; }

        [JsonPropertyName("UpdatedDatetime")]
        public DateTime? UpdatedDatetime { get; set; }
    }
}
