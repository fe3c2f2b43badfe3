using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ClassLibrary.GlobalModels
{
    public class Daldatra
    {
        public System.Guid ID { get; set; }
    }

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


    [Table("daldatraMaterial")]
    public class DaldatraMaterial : Daldatra
    {
        public int DefUnit { get; set; }
        public double Unit2Rate { get; set; }
        public double Unit3Rate { get; set; }
        public double Unit4Rate { get; set; }
        public double Unit5Rate { get; set; }
        public int Number { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string LatinName { get; set; }
        public Guid ParentID { get; set; }
        public string Unit1 { get; set; }
        public string Unit2 { get; set; }
        public bool Rate2Fixed { get; set; }
        public string Unit3 { get; set; }
        public bool Rate3Fixed { get; set; }
        public string Unit4 { get; set; }
        public bool Rate4Fixed { get; set; }
        public string Unit5 { get; set; }
        public bool Rate5Fixed { get; set; }
        public string Barcode1 { get; set; }
        public string Barcode2 { get; set; }
        public string Barcode3 { get; set; }
        public string Barcode4 { get; set; }
        public string Barcode5 { get; set; }
        public string Color { get; set; }
        public string Status { get; set; }
        public string Brand { get; set; }
        public string Size { get; set; }
        public string Origin { get; set; }
        public string Company { get; set; }
        public string Shasseh { get; set; }
        public string Location { get; set; }
        public string Producer { get; set; }
        public string Distributor { get; set; }
        public string Quality { get; set; }
        public string Model { get; set; }
        public string Vendor { get; set; }
        public string Spec { get; set; }
        public string OldCode { get; set; }
        public string NewCode { get; set; }
        public int Type { get; set; }
        public bool ExpireFlag { get; set; }
        public bool SnFlag { get; set; }
        public double MaxLimit { get; set; }
        public double MinLimit { get; set; }
        public double OrderLimit { get; set; }
        public double Length { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Weight { get; set; }
        public Guid CurrencyID { get; set; }
        public double CurrencyVal { get; set; }
        public double Whole1 { get; set; }
        public double Retail1 { get; set; }
        public double Export1 { get; set; }
        public double Import1 { get; set; }
        public double Dealer1 { get; set; }
        public double General1 { get; set; }
        public double Vendor1 { get; set; }
        public double EndUser1 { get; set; }
        public double Whole2 { get; set; }
        public double Retail2 { get; set; }
        public double Export2 { get; set; }
        public double Import2 { get; set; }
        public double Dealer2 { get; set; }
        public double General2 { get; set; }
        public double Vendor2 { get; set; }
        public double EndUser2 { get; set; }
        public double Whole3 { get; set; }
        public double Retail3 { get; set; }
        public double Export3 { get; set; }
        public double Import3 { get; set; }
        public double Dealer3 { get; set; }
        public double General3 { get; set; }
        public double Vendor3 { get; set; }
        public double EndUser3 { get; set; }
        public double Whole4 { get; set; }
        public double Retail4 { get; set; }
        public double Export4 { get; set; }
        public double Import4 { get; set; }
        public double Dealer4 { get; set; }
        public double General4 { get; set; }
        public double Vendor4 { get; set; }
        public double EndUser4 { get; set; }
        public double Whole5 { get; set; }
        public double Retail5 { get; set; }
        public double Export5 { get; set; }
        public double Import5 { get; set; }
        public double Dealer5 { get; set; }
        public double General5 { get; set; }
        public double Vendor5 { get; set; }
        public double EndUser5 { get; set; }
        public double VAT { get; set; }
        public bool SnFlagIn { get; set; }
        public bool SnFlagOut { get; set; }
        public int DimUnit { get; set; }
        public bool CollectFlag { get; set; }
        public double TimePrep { get; set; }
        public double BonusQty { get; set; }
        public double BonusTo { get; set; }
        public long ExSMask1 { get; set; }
        public long ExSMask2 { get; set; }
        public bool CollectOneLevel { get; set; }
        public Guid ClassID { get; set; }
        public double Criteria { get; set; }
        public DateTime UpdatedAt { get; set; }
    }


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
