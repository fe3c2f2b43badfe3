/*
 * Holds one record for display: naming, pricing and terms, contact and address text, identity and
 * tax numbers, point counters, classification, timestamps, a linked code and name triple, and ten
 * optional free-text slots. Text members start as empty strings and Guid members as Guid.Empty. A
 * few numbers and both dates are nullable, so an unset value stays distinguishable from zero. The
 * member list matches SubscriberCurrentpropViewModel name for name, but the two types are
 * unrelated, so moving data between them means copying each member.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace EinvoiceService.ViewsDataModel
{
    #region Subscribers
    public class CustViewDataModel
    {
        public Guid CuID { get; set; }
        public string CuName { get; set; } = string.Empty;
        public string CuLatinName { get; set; } = string.Empty;
        /// <summary>
        /// CuNumber, CuPriceType and CuDiscRate are nullable, so a missing value stays null instead
        /// of reading as 0. CuTermType and CuTermCnt are not nullable and read 0 when unset.
        /// </summary>
        public int? CuNumber { get; set; }
        public int? CuPriceType { get; set; }
        public double? CuDiscRate { get; set; }
        public int CuTermType { get; set; }
        public int CuTermCnt { get; set; }
        /// <summary>
        /// CuSalesmanID reads Guid.Empty when not assigned, as do CuVATAccID and CuClassID. Compare
        /// them against Guid.Empty, not null.
        /// </summary>
        public Guid CuSalesmanID { get; set; }
        public bool CuInactive { get; set; }
        public bool CuHold { get; set; }
        public string CuBarcode { get; set; } = string.Empty;
        public Guid CuVATAccID { get; set; }
        public string CuPrefix { get; set; } = string.Empty;
        public string CuSuffix { get; set; } = string.Empty;
        public string CuCountry { get; set; } = string.Empty;
        public string CuCity { get; set; } = string.Empty;
        public string CuArea { get; set; } = string.Empty;
        public string CuStreet { get; set; } = string.Empty;
        public string CuNationality { get; set; } = string.Empty;
        public string CuPoBox { get; set; } = string.Empty;
        public string CuMailBox { get; set; } = string.Empty;
        public string CuPhone1 { get; set; } = string.Empty;
        public string CuPhone2 { get; set; } = string.Empty;
        public string CuMobile { get; set; } = string.Empty;
        public string CuFax { get; set; } = string.Empty;
        public string CuTelex { get; set; } = string.Empty;
        public string CuEmail { get; set; } = string.Empty;
        public string CuWebPage { get; set; } = string.Empty;
        public string CuNotes { get; set; } = string.Empty;
        public string CuTaxNum { get; set; } = string.Empty;
        public string CuTaxCode { get; set; } = string.Empty;
        public string CuIdentity { get; set; } = string.Empty;
        public string CuPassportNum { get; set; } = string.Empty;
        public string CuRegistrationNum { get; set; } = string.Empty;
        public string CuResidenceNum { get; set; } = string.Empty;
        public string CuLicense1 { get; set; } = string.Empty;
        public string CuLicense2 { get; set; } = string.Empty;
        public string CuLicense3 { get; set; } = string.Empty;
        /// <summary>
        /// The two point counters are doubles. Nothing here links CuCurrentPoint to CuBeginPoint,
        /// so any running total is kept by the code that fills them.
        /// </summary>
        public double CuBeginPoint { get; set; }
        public double CuCurrentPoint { get; set; }
        public Guid CuClassID { get; set; }
        public int CuType { get; set; }
        public int CuActivityType { get; set; }
        /// <summary>
        /// Both timestamps are null when no value was supplied.
        /// </summary>
        public DateTime? CuCreatedAt { get; set; }
        public DateTime? CuUpdatedAt { get; set; }
        /// <summary>
        /// These three strings hold a code, a name and a latin name filled in by whatever builds
        /// the record. This class does not tie them to CuSalesmanID.
        /// </summary>
        public string CuSMCode { get; set; } = string.Empty;
        public string CuSMName { get; set; } = string.Empty;
        public string CuSMLatinName { get; set; } = string.Empty;
        /// <summary>
        /// The 512-character limit on each CFVal slot applies only when DataAnnotations validation
        /// runs: a 513-character value fails it and null passes it. Setting the property never
        /// truncates.
        /// </summary>
        [StringLength(512)]
        public string? CFVal1 { get; set; }
        [StringLength(512)]
        public string? CFVal2 { get; set; }
        [StringLength(512)]
        public string? CFVal3 { get; set; }
        [StringLength(512)]
        public string? CFVal4 { get; set; }
        [StringLength(512)]
        public string? CFVal5 { get; set; }
        [StringLength(512)]
        public string? CFVal6 { get; set; }
        [StringLength(512)]
        public string? CFVal7 { get; set; }
        [StringLength(512)]
        public string? CFVal8 { get; set; }
        [StringLength(512)]
        public string? CFVal9 { get; set; }
        [StringLength(512)]
        public string? CFVal10 { get; set; }
    }
    #endregion
}
