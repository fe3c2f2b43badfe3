/*
 * Groups the identity, postal address, legal name and tax registration of an invoice party, each
 * in its own small class. Every nested object is created by its initializer, so a path such as
 * PostalAddress.CountryCode.IdentificationCode can be assigned on a fresh instance without null
 * checks. The leaf strings start as null. InvoiceViewDataModel uses this same type for both its
 * supplier and its customer.
 */
namespace EinvoiceService.ViewsDataModel
{
    public class AccountingSupplierPartyViewDataModel
    {
        public PartyIdentificationViewDataModel PartyIdentification { get; set; } = new PartyIdentificationViewDataModel();
        public PostalAddressViewDataModel PostalAddress { get; set; } = new PostalAddressViewDataModel();
        public PartyLegalEntityViewDataModel PartyLegalEntity { get; set; } = new PartyLegalEntityViewDataModel();
        public PartyTaxSchemeViewDataModel PartyTaxScheme { get; set; } = new PartyTaxSchemeViewDataModel();
    }
    public class PartyIdentificationViewDataModel
    {
        /// <summary>
        /// SchemeID defaults to the literal "NAT" while ID stays null. A new instance therefore
        /// carries a scheme but no identifier until ID is set.
        /// </summary>
        public string SchemeID { get; set; } = "NAT";
        public string? ID { get; set; }
    }

    public class PostalAddressViewDataModel
    {
        public string? StreetName { get; set; }
        public string? AdditionalStreetName { get; set; }
        public string? BuildingNumber { get; set; }
        public string? PlotIdentification { get; set; }
        public string? CityName { get; set; }
        public string? PostalZone { get; set; }
        public string? CountrySubentity { get; set; }
        public string? CitySubdivisionName { get; set; }
        /// <summary>
        /// The country is wrapped in an object rather than held as a plain string. Set
        /// CountryCode.IdentificationCode, not CountryCode itself.
        /// </summary>
        public CountryViewDataModel CountryCode { get; set; } = new CountryViewDataModel();
    }

    public class CountryViewDataModel
    {
        public string? IdentificationCode { get; set; }
    }
    public class PartyLegalEntityViewDataModel
    {
        public string? RegistrationName { get; set; }
    }
    public class PartyTaxSchemeViewDataModel
    {
        public string? CompanyID { get; set; }
        /// <summary>
        /// The nested TaxSchemeViewDataModel is the same type that
        /// ClassifiedTaxCategoryViewDataModel and TaxCategoryViewDataModel reuse.
        /// </summary>
        public TaxSchemeViewDataModel TaxScheme { get; set; } = new TaxSchemeViewDataModel();

    }
    public class TaxSchemeViewDataModel
    {
        public string? ID { get; set; }
    }
}
