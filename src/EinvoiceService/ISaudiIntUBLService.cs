/*
 * Defines the contract for producing and submitting e-invoices with ZATCA SDK types: reading
 * supplier details, generating UBL XML from an invoice, signing it, obtaining compliance and CSID
 * credentials, checking a compliance invoice, reporting or clearing the signed result, and storing
 * EGS detail records. Base64 encode and decode helpers are included.
 */
using EinvoiceService.ViewsDataModel;
using EinvoiceService.Models;
using ZATCA.EInvoice.SDK.Contracts.Models;

namespace EinvoiceService
{
    public interface ISaudiIntUBLService
    {
        AccountingSupplierPartyViewDataModel GetSupplierInfo();
        Task<SignResult> SignInvoiceFirstAsync(EinvoiceViewDataModel certificate, AccountingSupplierPartyViewDataModel supplierParty, DaldatraZatcaEgsDetail zatcaEgsDetails);
        string GenerateUblInvoice(InvoiceViewDataModel inv, DaldatraZatcaEgsDetail zatcaEgsDetails_record);
        /// <summary>
        /// The EGS detail record is passed by ref, so an implementation may replace the caller's
        /// record while signing.
        /// </summary>
        RequestResult SignInvoice(string eInvoice_xml, EinvoiceViewDataModel certificate, InvoiceViewDataModel invoice, ref DaldatraZatcaEgsDetail zatcaEgsDetails_record);
        Task<ComplianceResponseViewDataModel> compliance(EinvoiceViewDataModel certificate, DaldatraZatcaEgsDetail zatcaEgsDetails);
        Task<ComplianceResponseViewDataModel> csids(EinvoiceViewDataModel Certificate, ComplianceResponseViewDataModel complianceResponse);
        Task<bool> ComplianceInvoice(EinvoiceViewDataModel Certificate, string EinvoiceBody, string userName, string password);
        /// <summary>
        /// Takes the RequestResult produced by SignInvoice together with the clearance status and
        /// the supplier registration number.
        /// </summary>
        Task<EinvoiceResponse> ReportingOrClearanceAsync(string clearanceStatus, string supplierRegNum, EinvoiceViewDataModel certificate,
            RequestResult RequestResult, DaldatraZatcaEgsDetail zatcaEgsDetails);
        bool AddZatcaEgsDetails(DaldatraZatcaEgsDetail model);
        string Base64Encode(string plainText);
        string Base64Decode(string base64EncodedData);
    }
}
