/*
 * Defines the object model for an electronic tax invoice. Invoice holds its lines, tax totals,
 * parties, payment, delivery and document references, and each part is a small class named after
 * the invoice element it fills. Constructors and field initializers create most nested objects up
 * front, so callers can set deep values without null checks, though PaymentMeans leaves its
 * account null. Request and result shapes sit beside it: a CSR holder, certificate subject fields
 * with file-saving options, a body of hash, UUID and invoice text, and lists of validation
 * messages.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Extensions.Logging;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Models;
using System.Xml.Serialization;
using Microsoft.Extensions.Logging.Abstractions;
using System.ComponentModel.Design.Serialization;

namespace SaudiIntClassLibrary;

/// <summary>
/// Wraps a single csr string; it defaults to empty text, so a body built before the CSR is set
/// serializes csr as "".
/// </summary>
public class ComplianceRequest
{
    public string csr { get; set; }
    public ComplianceRequest()
    {
        csr = "";
          
    }
}

public class Invoice
{
    public string? DocumentCurrencyCode { get; set; }
    public string? Note { get; set; }
    public string? IssueTime { get; set; }
    public int BillType { get; set; }
    public string? ProfileID { get; set; }
    public string? UUID { get; set; }
    public string? ID { get; set; }
    public TaxTotal taxTotal { get; set; }
    public string? TaxCurrencyCode { get; set; }
    public string? IssueDate { get; set; }
    public string? ActualDeliveryDate { get; set; }
    /// <summary>
    /// Many members of Invoice are public fields rather than properties; Newtonsoft.Json writes
    /// public fields by default, so they still show up in its output.
    /// </summary>
    public InvoiceTypeCode invoiceTypeCode;
    public List<InvoiceLine> InvoiceLines;
    public List<TaxTotal> TaxTotal_list { get; set; }
    public LegalMonetaryTotal legalMonetaryTotal;
    public PaymentMeans paymentmeans;
    public Delivery delivery;
    /// <summary>
    /// Both parties are AccountingSupplierParty instances, so each comes with its identification,
    /// postal address, legal entity and tax scheme already created.
    /// </summary>
    public AccountingSupplierParty CustomerParty;
    public AllowanceCharge allowanceCharges;
    /// <summary>
    /// Three separate references share one type and differ only by field name, each with its own
    /// ID, numeric UUID and embedded binary text.
    /// </summary>
    public AdditionalDocumentReference AdditionalDocumentReferenceQR;
    public AdditionalDocumentReference AdditionalDocumentReferencePIH;
    public AdditionalDocumentReference AdditionalDocumentReferenceICV;
    public ContractDocumentReference contractDocumentReference;
    public BillingReference billingReference;
    public OrderReference orderReference;
    public AccountingSupplierParty SupplierParty;


    /// <summary>
    /// The int counts and flags below all start at 0, whether set in the constructor or by the int
    /// default; Bstr5 and Bstr6 start null.
    /// </summary>
    public int LineCountNumeric { get; set; }
    public int bvat_check { get; set; }
    public int bttc { get; set; }
    public int bCoreFlag { get; set; }
    public int ishotel { get; set; }
    public int bDiscVAT { get; set; }
    public decimal BTotalItemDisc { get; set; }
    public int TradeType { get; set; }
    public string Bstr5 { get; set; }
    public string Bstr6 { get; set; }
    public Invoice()
    {
        invoiceTypeCode = new InvoiceTypeCode();
        InvoiceLines = new List<InvoiceLine>();
        legalMonetaryTotal = new LegalMonetaryTotal();
        BillType = 0;
        taxTotal = new TaxTotal();
        TaxTotal_list = new List<TaxTotal>();
        bvat_check = 0;
        bttc = 0;
        paymentmeans  = new PaymentMeans();
        delivery = new Delivery();
        CustomerParty = new AccountingSupplierParty();
        allowanceCharges = new AllowanceCharge();
        AdditionalDocumentReferenceQR = new AdditionalDocumentReference();
        AdditionalDocumentReferencePIH = new AdditionalDocumentReference();
        AdditionalDocumentReferenceICV = new AdditionalDocumentReference();
        contractDocumentReference = new ContractDocumentReference();
        billingReference = new BillingReference();
        orderReference = new OrderReference();
        SupplierParty = new AccountingSupplierParty();
        bCoreFlag = 0;
        ishotel = 0;
        bDiscVAT = 0;
        TradeType = 0;
    }

}

public class InvoiceTypeCode
{
    public  InvoiceTypeCode()
    {
      
    }

    public int id { get; set; }
    public string? Name { get; set; }
}

/// <summary>
/// Adds no members to Collection&lt;InvoiceLine&gt; beyond satisfying IInvoiceLineCollection;
/// Invoice itself keeps its lines in a plain List.
/// </summary>
public class InvoiceLineCollection : Collection<InvoiceLine>, IInvoiceLineCollection
{

    #region Public Constructors

    public InvoiceLineCollection()
    {
    }

    #endregion
}

/// <summary>
/// InvoiceQuantity is a double while the amounts are decimals, and C# has no implicit conversion
/// between the two, so combining them needs a cast, for example (decimal)2.0 * 10.50m gives 21.00m.
/// </summary>
public class InvoiceLine
{
    public string ID { get; set; }
    public double InvoiceQuantity { get; set; }
    public decimal LineExtensionAmount { get; set; }
    public AllowanceCharge allowanceCharge { get; set; }
    public TaxTotal taxTotal { get; set; }
    public Item item { get; set; }
    public Price price { get; set; }
    public InvoiceLine()
    {
        allowanceCharge = new AllowanceCharge();
        taxTotal = new TaxTotal();
        item = new Item();
        price = new Price();
    }

}

/// <summary>
/// Amount and MultiplierFactorNumeric are decimals but BaseAmount is a double, so deriving one from
/// the other needs an explicit cast; the string properties start null, and taxCategory is created
/// by its initializer.
/// </summary>
public class AllowanceCharge
{
    public string ID { get; set; }
    public bool ChargeIndicator { get; set; }
    public decimal MultiplierFactorNumeric { get; set; }
    public decimal Amount { get; set; }
    public string AllowanceChargeReason { get; set; }
    public double BaseAmount { get; set; }
    public TaxCategory taxCategory = new TaxCategory();
}

/// <summary>
/// The nested taxScheme is created by its initializer, so only the strings and Percent need
/// setting.
/// </summary>
public class TaxCategory
{
    public string ID { get; set; }
    public double Percent { get; set; }
    public string TaxExemptionReason { get; set; }
    public string TaxExemptionReasonCode { get; set; }
    public TaxScheme taxScheme = new TaxScheme();
}

public class TaxScheme
{
    public string ID { get; set; }
    public TaxScheme()
    {
      
    }
}

/// <summary>
/// Holds exactly one TaxSubtotal, created in the constructor along with zeroed amounts.
/// </summary>
public class TaxTotal
{
    public decimal TaxAmount { get; set; }
    public decimal RoundingAmount { get; set; }
    public TaxSubtotal TaxSubtotal;
    public TaxTotal()
    {
        this.TaxSubtotal = new TaxSubtotal();
        TaxAmount = 0;
        RoundingAmount = 0;
    }
}

public class TaxSubtotalCollection : Collection<TaxSubtotal>, ITaxSubtotalCollection
{
    #region Public Constructors

    public TaxSubtotalCollection()
    {
    }

    #endregion
}

/// <summary>
/// The constructor zeros all three amounts and creates the category, so an untouched subtotal
/// serializes as zeros rather than nulls.
/// </summary>
public class TaxSubtotal
{
    public decimal TaxableAmount { get; set; }
    public decimal TaxAmount { get; set; }
    public decimal SubTaxAmount { get; set; }
    public TaxCategory taxCategory { get; set; }

    public TaxSubtotal()
    {
        taxCategory = new TaxCategory();
        TaxableAmount = 0;
        TaxAmount = 0;
        SubTaxAmount = 0;
    }
}

/// <summary>
/// Name and UnitCode start empty and the classified tax category is created, though its own ID
/// stays null until set.
/// </summary>
public class Item
{
    public string Name { get; set; }
    public string UnitCode { get; set; }
    public ClassifiedTaxCategory classifiedTaxCategory { get; set; }

    public Item()
    {
        classifiedTaxCategory = new ClassifiedTaxCategory();
        Name = "";
        UnitCode = "";
    }

}

public class ClassifiedTaxCategory
{
    public string ID { get; set; }
    public double Percent { get; set; }
    public TaxScheme taxScheme = new TaxScheme();
}

/// <summary>
/// PriceAmount is the unit price as a decimal; the per-price allowanceCharge is created by its
/// initializer.
/// </summary>
public class Price
{
    #region Public Constructors
    public Price()
    {
      
    }
    #endregion

    #region Public Properties
    public decimal PriceAmount { get; set; }
    public AllowanceCharge allowanceCharge = new AllowanceCharge();
    #endregion

}



/// <summary>
/// Unlike most classes here, payeefinancialaccount is not created, so assign a
/// PayeeFinancialAccount before setting its ID or note.
/// </summary>
public class PaymentMeans
{

    #region Public Constructors
    public PaymentMeans()
    {
    }

    public string PaymentMeansCode { get; set; }
    public string InstructionNote { get; set; }

    public PayeeFinancialAccount payeefinancialaccount;

    #endregion

}

public class PayeeFinancialAccount
{
    public string ID { get; set; }
    public string paymentnote { get; set; }
    public PayeeFinancialAccount()
    {
    }
}

/// <summary>
/// Both dates are nullable strings that start null; any formatting is up to the caller.
/// </summary>
public class Delivery
{
    public string? ActualDeliveryDate { get; set; }
    public string? LatestDeliveryDate { get; set; }

    public Delivery()
    {
    }
}

/// <summary>
/// Has the same four parts as AccountingSupplierParty but creates them with field initializers
/// instead of a constructor.
/// </summary>
public class AccountingCustomerParty
{
 
    public PartyIdentification partyIdentification = new PartyIdentification();

    public PostalAddress postalAddress = new PostalAddress();

    public PartyLegalEntity partyLegalEntity = new PartyLegalEntity();

    public PartyTaxScheme partyTaxScheme = new PartyTaxScheme();

}

public class PartyIdentification
{
    public PartyIdentification()
    {
    }

    /// <summary>
    /// schemeID defaults to the literal "CRN" unless the caller overrides it; ID starts null.
    /// </summary>
    public string schemeID { get; set; } = "CRN";
    public string ID { get; set; }
};


public class Country
{
    public Country()
    {
    }
    public string IdentificationCode { get; set; }
};

public class PartyLegalEntity
{
    public PartyLegalEntity()
    {
    }

    public string RegistrationName { get; set; }
};

public class PartyTaxScheme
{
    public TaxScheme taxScheme = new TaxScheme();
    public string CompanyID { get; set; }
    public PartyTaxScheme()
    {
    }
}

public class AllowanceChargeCollection : Collection<AllowanceCharge>, IAllowanceChargeCollection
{
    #region Public Constructors

    public AllowanceChargeCollection()
    {
    }

    #endregion
}

/// <summary>
/// UUID is typed double rather than string or Guid, so it can only hold a number.
/// </summary>
public class AdditionalDocumentReference
{
    public string ID { get; set; }
    public double UUID { get; set; }
    public string EmbeddedDocumentBinaryObject { get; set; }

    public AdditionalDocumentReference()
    {
    }
}
public class ContractDocumentReference
{
    public string ID { get; set; }
    public ContractDocumentReference()
    {
    }
}

public class BillingReference
{
    public string InvoiceDocumentReferenceID { get; set; }

    public BillingReference()
    {
    }

}

public class OrderReference
{
    public string ID { get; set; }

    public OrderReference()
    {
    }

}

/// <summary>
/// The constructor creates all four party parts, so a caller can set, for example,
/// partyLegalEntity.RegistrationName right away.
/// </summary>
public class AccountingSupplierParty
{

    public PartyIdentification partyIdentification;

    public PostalAddress postalAddress;

    public PartyLegalEntity partyLegalEntity;

    public PartyTaxScheme partyTaxScheme;
    public AccountingSupplierParty()
    {
        partyIdentification = new PartyIdentification();
        postalAddress = new PostalAddress();
        partyLegalEntity = new PartyLegalEntity();
        partyTaxScheme = new PartyTaxScheme();
    }
}

/// <summary>
/// Certificate subject fields plus an OTP, all starting as empty text; GenerateCertificate is an
/// int flag that starts at 0.
/// </summary>
public class Certificate
{
    public string CommonName { get; set; }
    public string SerialNumber { get; set; }
    public string VATNumber { get; set; }
    public string OrganizationName { get; set; }
    public string OrganizationUnitName { get; set; }
    public string InvoiceType { get; set; }
    public string Location { get; set; }
    public string BusinessCategory { get; set; }
    public string OTP { get; set; }
    public int GenerateCertificate { get; set; }
    public Certificate()
    {
        CommonName = "";
        SerialNumber = "";
        VATNumber = "";
        OrganizationName = "";
        OrganizationUnitName = "";
        InvoiceType = "";
        Location = "";
        BusinessCategory = "";
        OTP = "";
        GenerateCertificate = 0;
    }
}

/// <summary>
/// Groups the certificate data with a flag and a path for saving invoices as files; the flag starts
/// at 0 and the path empty.
/// </summary>
public class EInvoiceOption_Info
{
    public Certificate Certificate;
    public int bSaveEInvoicesAsfile;
    public string? FilePath;
    public EInvoiceOption_Info()
    {
        Certificate = new Certificate();
        bSaveEInvoicesAsfile =0;
        FilePath = "";
    }
}

/// <summary>
/// The property names are written in lower camel case, so Newtonsoft.Json with its default naming
/// emits the keys invoiceHash, uuid and invoice as they stand.
/// </summary>
public class InvoiceBody
{
    public string invoiceHash { get; set; }
    public string uuid { get; set; }
    public string invoice { get; set; }

    public InvoiceBody()
    {
        invoiceHash = "";
        uuid = "";
        invoice = "";
    }
}

/// <summary>
/// The three message lists are created empty, while Status starts null until a result sets it.
/// </summary>
public class ValidationResults
{
    public List<InfoModel> InfoMessages { get; set; }
    public List<InfoModel> WarningMessages { get; set; }
    public List<InfoModel> ErrorMessages { get; set; }
    public string Status { get; set; }

    public ValidationResults()
    {
        InfoMessages = new List<InfoModel>();
        WarningMessages = new List<InfoModel>();
        ErrorMessages = new List<InfoModel>();
    }
}

/// <summary>
/// Carries one compliance_request_id string, which starts null.
/// </summary>
public class csidsRequest
{
    public csidsRequest()
    {
    }
    public string compliance_request_id { get; set; }
}
