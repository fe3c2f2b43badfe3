/*
 * Models one invoice as a tree of objects whose names mirror the elements of a UBL invoice. It
 * covers header values, lines, monetary and tax totals, payment, delivery, allowances, document
 * references, and the supplier and customer parties. Every nested object and list is created by
 * its initializer, so a fresh InvoiceViewDataModel can be filled path by path without null checks,
 * for example SupplierParty.PostalAddress.CityName. Amounts are decimal while percentages,
 * quantities, BaseAmount and UUID are double, so arithmetic that mixes them needs explicit casts.
 * SignInvoiceResult extends the ZATCA SDK's RequestResult with the produced XML text.
 */
using System.Collections.Generic;

namespace EinvoiceService.ViewsDataModel
{
    /// <summary>
    /// BillType here is a string, while InvoiceViewDataModel.BillType is an int. Moving a value
    /// between them needs formatting or parsing.
    /// </summary>
    public class BillReference
    {
        public string BillType { get; set; } = "";
        public string BillNumber { get; set; } = "";
    }
    public class InvoiceViewDataModel
    {
        public int BillType { get; set; }
        public int BvatCheck { get; set; }
        public int IsHotel { get; set; }
        public int BCoreFlag { get; set; }
        /// <summary>
        /// LineCountNumeric is a separate count. Nothing here sets it from InvoiceLines.Count, so
        /// the two can disagree unless the code filling them keeps them equal.
        /// </summary>
        public int LineCountNumeric { get; set; }
        public SignatureViewDataModel Signature { get; set; } = new SignatureViewDataModel();
        public InvoiceTypeCodeViewDataModel InvoiceTypeCode { get; set; } = new InvoiceTypeCodeViewDataModel();
        public string DocumentCurrencyCode { get; set; } = string.Empty;
        public string TaxCurrencyCode { get; set; } = string.Empty;
        public string Note { get; set; } = string.Empty;
        /// <summary>
        /// IssueDate and IssueTime are plain strings, so their format is whatever the filling code
        /// writes.
        /// </summary>
        public string IssueTime { get; set; } = string.Empty;
        public string ProfileID { get; set; } = string.Empty;
        public string UUID { get; set; } = string.Empty;
        public string ID { get; set; } = string.Empty;
        public string IssueDate { get; set; } = string.Empty;
        /// <summary>
        /// Delivery has its own ActualDeliveryDate. The two are independent, and nothing copies one
        /// into the other.
        /// </summary>
        public string ActualDeliveryDate { get; set; } = string.Empty;
        public List<InvoiceLineViewDataModel> InvoiceLines { get; set; } = new List<InvoiceLineViewDataModel>();
        public LegalMonetaryTotalViewDataModel LegalMonetaryTotal { get; set; } = new LegalMonetaryTotalViewDataModel();

        /// <summary>
        /// TaxTotal is one object and TaxTotalList is a separate list that starts empty. Neither is
        /// derived from the other.
        /// </summary>
        public TaxTotalViewDataModel TaxTotal { get; set; } = new TaxTotalViewDataModel();
        public List<TaxTotalViewDataModel> TaxTotalList { get; set; } = new List<TaxTotalViewDataModel>();
        public PaymentMeansViewDataModel PaymentMeans { get; set; } = new PaymentMeansViewDataModel();
        public DeliveryViewDataModel Delivery { get; set; } = new DeliveryViewDataModel();
        public string Bstr5 { get; set; } = string.Empty;
        public string Bstr6 { get; set; } = string.Empty;
        /// <summary>
        /// Despite its plural name, this holds a single AllowanceChargeViewDataModel. Line-level
        /// charges sit in InvoiceLineViewDataModel.AllowanceCharge and in each line's Price.
        /// </summary>
        public AllowanceChargeViewDataModel AllowanceCharges { get; set; } = new AllowanceChargeViewDataModel();
        /// <summary>
        /// These are three separate instances of the same type, told apart only by which property
        /// holds them.
        /// </summary>
        public AdditionalDocumentReferenceViewDataModel AdditionalDocumentReferenceQR { get; set; } = new AdditionalDocumentReferenceViewDataModel();
        public AdditionalDocumentReferenceViewDataModel AdditionalDocumentReferencePIH { get; set; } = new AdditionalDocumentReferenceViewDataModel();
        public AdditionalDocumentReferenceViewDataModel AdditionalDocumentReferenceICV { get; set; } = new AdditionalDocumentReferenceViewDataModel();
        public ContractDocumentReferenceViewDataModel ContractDocumentReference { get; set; } = new ContractDocumentReferenceViewDataModel();
        public BillingReferenceViewDataModel BillingReference { get; set; } = new BillingReferenceViewDataModel();
        public OrderReferenceViewDataModel OrderReference { get; set; } = new OrderReferenceViewDataModel();
        public AccountingSupplierPartyViewDataModel SupplierParty { get; set; } = new AccountingSupplierPartyViewDataModel();
        /// <summary>
        /// The customer reuses the supplier party type, so both sides have the same shape and
        /// defaults, including SchemeID "NAT".
        /// </summary>
        public AccountingSupplierPartyViewDataModel CustomerParty { get; set; } = new AccountingSupplierPartyViewDataModel();
    }
    public class InvoiceTypeCodeViewDataModel
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
    }
    public class InvoiceLineViewDataModel
    {
        /// <summary>
        /// The constructor body is empty. The property initializers below still run, so every
        /// nested object exists right after new.
        /// </summary>
        public InvoiceLineViewDataModel()
        {

        }
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Amounts are decimal but InvoiceQuantity is double, so a product needs a cast: 2.5 units
        /// at 10.00 gives (decimal)2.5 * 10.00m = 25.000m. Nothing here checks LineExtensionAmount
        /// against the price and quantity.
        /// </summary>
        public decimal LineExtensionAmount { get; set; }
        public AllowanceChargeViewDataModel AllowanceCharge { get; set; } = new AllowanceChargeViewDataModel();
        public TaxTotalViewDataModel TaxTotal { get; set; }= new TaxTotalViewDataModel();
        public ItemViewDataModel Item { get; set; } = new ItemViewDataModel();
        public PriceViewDataModel Price { get; set; } = new PriceViewDataModel();
        public double InvoiceQuantity { get; set; }
    }
    public class PaymentMeansViewDataModel
    {
        public string PaymentMeansCode { get; set; } = "";
        public string InstructionNote { get; set; } = "";
        /// <summary>
        /// The payee account is created by default, so its ID and paymentnote read as empty strings
        /// until set.
        /// </summary>
        public PayeeFinancialAccountViewDataModel payeefinancialaccount { get; set; } = new PayeeFinancialAccountViewDataModel();
    }
    public class PayeeFinancialAccountViewDataModel
    {
        public string ID { get; set; } = "";
        public string paymentnote { get; set; } = "";

    }
    /// <summary>
    /// These are stored totals with no computation. PayableAmount, for instance, is not derived
    /// here from TaxInclusiveAmount and PrepaidAmount, so the filling code sets each one.
    /// </summary>
    public class LegalMonetaryTotalViewDataModel
    {
        public decimal LineExtensionAmount { get; set; }
        public decimal TaxExclusiveAmount { get; set; }
        public decimal TaxInclusiveAmount { get; set; }
        public decimal AllowanceTotalAmount { get; set; }
        public decimal ChargeTotalAmount { get; set; }
        public decimal PayableAmount { get; set; }
        public decimal PrepaidAmount { get; set; }
    }
    public class TaxTotalViewDataModel
    {
        public decimal TaxAmount { get; set; }
        /// <summary>
        /// RoundingAmount and TaxSubtotal sit beside TaxAmount with no check that they add up.
        /// </summary>
        public decimal RoundingAmount { get; set; }
        public TaxSubtotalViewDataModel TaxSubtotal { get; set; } = new TaxSubtotalViewDataModel();
    }
    public class TaxSubtotalViewDataModel
    {
        public decimal TaxableAmount { get; set; }
        public decimal TaxAmount { get; set; }
        /// <summary>
        /// SubTaxAmount is a third decimal next to TaxableAmount and TaxAmount. None of the three
        /// is computed from the others here.
        /// </summary>
        public decimal SubTaxAmount { get; set; }
        public TaxCategoryViewDataModel TaxCategory { get; set; } = new TaxCategoryViewDataModel();
    }
    public class ItemViewDataModel
    {
        public string Name { get; set; } = string.Empty;
        public string UnitCode { get; set; } = string.Empty;
        public ClassifiedTaxCategoryViewDataModel ClassifiedTaxCategory { get; set; } = new ClassifiedTaxCategoryViewDataModel();
    }
    public class ClassifiedTaxCategoryViewDataModel
    {
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Percent is a double while amounts are decimal, so tax on 100.00m at 15 needs a cast:
        /// 100.00m * (decimal)15.0 / 100 equals 15.
        /// </summary>
        public double Percent { get; set; }
        public TaxSchemeViewDataModel TaxScheme { get; set; } = new TaxSchemeViewDataModel();
    }
    public class AllowanceChargeViewDataModel
    {
        public string ID { get; set; } = string.Empty;
        public bool ChargeIndicator { get; set; }
        public string AllowanceChargeReason { get; set; } = string.Empty;
        public decimal MultiplierFactorNumeric { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// BaseAmount is a double while Amount and MultiplierFactorNumeric are decimal, so
        /// computing Amount from them needs a cast.
        /// </summary>
        public double BaseAmount { get; set; }
        public TaxCategoryViewDataModel TaxCategory { get; set; } = new TaxCategoryViewDataModel();
    }
    public class TaxCategoryViewDataModel
    {
        public string ID { get; set; } = string.Empty;
        public double Percent { get; set; }
        /// <summary>
        /// The exemption reason and its code start as empty text. This class does not tie them to
        /// ID or Percent.
        /// </summary>
        public string TaxExemptionReason { get; set; } = string.Empty;
        public string TaxExemptionReasonCode { get; set; } = string.Empty;
        public TaxSchemeViewDataModel TaxScheme { get; set; } = new TaxSchemeViewDataModel();
    }
    public class AdditionalDocumentReferenceViewDataModel
    {
        /// <summary>
        /// UUID is a double while ID is a string. A double holds whole numbers exactly only up to
        /// 2^53, so 9007199254740993 would be stored as 9007199254740992.
        /// </summary>
        public double UUID { get; set; }
        public string ID { get; set; } = "";
        /// <summary>
        /// The embedded object is held as text, empty by default. Any encoding of its content is
        /// left to the code that fills it.
        /// </summary>
        public string EmbeddedDocumentBinaryObject { get; set; } = "";
    }
    public class DeliveryViewDataModel
    {
        public string ActualDeliveryDate { get; set; } = "";
        public string LatestDeliveryDate { get; set; } = "";
    }
    public class PriceViewDataModel
    {
        public decimal PriceAmount { get; set; }
        public AllowanceChargeViewDataModel allowanceCharge { get; set; } = new AllowanceChargeViewDataModel();
    }
    public class ContractDocumentReferenceViewDataModel
    {
        public string ID { get; set; } = "";
    }
    public class BillingReferenceViewDataModel
    {
        public string InvoiceDocumentReferenceID { get; set; } = "";
    }
    public class OrderReferenceViewDataModel
    {
        public string ID { get; set; } = "";
    }
    public class SignatureViewDataModel
    {
        /// <summary>
        /// These three start as null, unlike most strings in this file, so check them before use.
        /// </summary>
        public string? DigestValue { get; set; }
        public string? SignatureValue { get; set; }
        public string? Certificate { get; set; }
    }
    /// <summary>
    /// Inherits the members of the ZATCA SDK RequestResult and adds XmlFile, which stays empty
    /// until set.
    /// </summary>
    public class SignInvoiceResult : ZATCA.EInvoice.SDK.Contracts.Models.RequestResult
    {
        public string XmlFile { get; set; } = string.Empty;
    }
}
