/*
 * Maps three database tables to entity classes through the Table attribute; DaldatraBill and
 * DaldatraCurrency derive from Daldatra and so share its Guid ID. DaldatraBill and
 * DaldatraCurrency declare their own columns, while DaldatraMaterial declares none and takes all
 * of its members from the TalreRo material model. The bill and currency types differ in
 * nullability: bill values may be absent, whereas currency numbers and dates cannot be null.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ClassLibrary.GlobalModels
{
    /// <summary>
    /// Common base for the bill and currency entities; because ID is a non-nullable Guid, a newly
    /// created instance holds Guid.Empty until one is assigned.
    /// </summary>
    public class Daldatra
    {
        public System.Guid ID { get; set; }
    }

    /// <summary>
    /// Every property declared here is nullable, so a missing value stays null instead of turning
    /// into 0 or DateTime.MinValue; the inherited ID is the only non-nullable member.
    /// </summary>
    [Table("daldatraBill")]
    public class DaldatraBill : Daldatra
    {
        public double? Number { get; set; }
        public DateTime? Date { get; set; }
        public Guid? AccCustID { get; set; }
        public string AccCustName { get; set; }
        public int? PayType { get; set; }
        public Guid? AccAccountID { get; set; }
        public Guid? CurrencyID { get; set; }
        public double? CurrencyVal { get; set; }
        public string Notes { get; set; }
        public double? Total { get; set; }
        public double? TotalItem { get; set; }
        public double? TotalExtra { get; set; }
        public double? TotalDisc { get; set; }
        public double? ItemsExtra { get; set; }
        public double? ItemsDisc { get; set; }
        public double? Profits { get; set; }
        public int? Status { get; set; }
        public Guid? StoreID { get; set; }
        public Guid? CostJobID { get; set; }
        public Guid? BillTypeID { get; set; }
        public Guid? BranchID { get; set; }
        public Guid? SalesmanID { get; set; }
        public string Vendor { get; set; }
        public Guid? UserID { get; set; }
        public int? IsPosted { get; set; }
        public double? VAT { get; set; }
        public string Class { get; set; }
        public string str1 { get; set; }
        public string str2 { get; set; }
        public string str3 { get; set; }
        public string str4 { get; set; }
        public string str5 { get; set; }
        public string str6 { get; set; }
        public DateTime? Date1 { get; set; }
        public DateTime? Date2 { get; set; }
        public DateTime? Date3 { get; set; }
        public Guid? LinkID { get; set; }
        public int? TermType { get; set; }
        public int? TermCnt { get; set; }
        public bool? IsPrINTed { get; set; }
        public DateTime? TimeIn { get; set; }
        public Guid? ParentID { get; set; }
        public int? ParentType { get; set; }
        public Guid? InsuranceID { get; set; }
        public string InsurCardNum { get; set; }
        public DateTime? InsurExpDate { get; set; }
        public double? InsurRate { get; set; }
        public double? InsurMaxVal { get; set; }
        public string InsurClass { get; set; }
        public string InsurNetwork { get; set; }
        public string InsurNotes { get; set; }
        public double? TotalPaid { get; set; }
        public int? bCheck { get; set; }
        public double? ItemsDisc1 { get; set; }
        public double? ItemsDisc2 { get; set; }
        public string EFaturaNumber { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }


    /// <summary>
    /// Adds no members of its own; it only gives the TalreRo material model the daldatraMaterial
    /// table name.
    /// </summary>
    [Table("daldatraMaterial")]
    public class DaldatraMaterial : TalreRo.DataModel.Models.DaldatraMaterial
    {
    }


    /// <summary>
    /// Unlike the bill, the numbers and UpdatedAt are non-nullable value types, so an unset value
    /// reads as 0 or DateTime.MinValue rather than null.
    /// </summary>
    [Table("daldatraCurrency")]
    public class DaldatraCurrency : Daldatra
    {
        public int Number { get; set; }
        public string Name { get; set; }
        public string LatinName { get; set; }
        public string Code { get; set; }
        public string PartName { get; set; }
        public string PartLatinName { get; set; }
        public double PartRate { get; set; }
        public double CurrencyVal { get; set; }
        public string ISOCode { get; set; }
        public DateTime UpdatedAt { get; set; }
    }


}
