/*
 * Entity classes that map rows of named database tables through the Table attribute, one class per
 * table, with column lengths capped by StringLength or MaxLength where given. Child rows point at
 * their parent by a Guid column such as ParentID or MatID and may carry a nullable navigation
 * property to the parent's class. Parent classes expose child collections that start as empty
 * lists. Nullable value types let a column hold no value, while non-nullable ones always hold one.
 * DaldatraPay also carries NotMapped members that exist only in memory and are not written to its
 * table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace TalreRo.DataModel.Models;
/// <summary>
/// One row in mnrmatpricechange. Besides the identifying and audit columns, it holds two parallel
/// blocks of 40 doubles each. Whole1 to EndUser5 and WholeN1 to EndUserN5 each pair eight price
/// kinds (Whole, Retail, Export, Import, Dealer, General, Vendor, EndUser) with five numbered
/// slots. For example, Retail3 and RetailN3 sit at the same position in the two blocks.
/// </summary>
[Table("mnrmatpricechange")]
public class DaldatraMatPriceChange
{
	public Guid ID { get; set; }
	/// <summary>
	/// MatCode, MatName and MatBarCode below are their own columns beside this key, and nothing in
	/// this class keeps them in step with the linked DaldatraMaterial.
	/// </summary>
	public Guid MatID { get; set; }
	public string MatCode { get; set; }
	public string MatName { get; set; }
	public string MatBarCode { get; set; }
	/// <summary>
	/// Date and Time are separate non-nullable DateTime columns, so each stores a full
	/// date-and-time value, and neither can be left empty.
	/// </summary>
	public DateTime Date { get; set; }
	public DateTime Time { get; set; }
	/// <summary>
	/// These three text columns have no length attribute, unlike the capped strings elsewhere in
	/// this file.
	/// </summary>
	public string UserName { get; set; }
	public string HostName { get; set; }
	public string LoginName { get; set; }
	/// <summary>
	/// First block: eight price kinds by five slots. The fields are non-nullable doubles, so a slot
	/// that was never set reads as 0 rather than as missing.
	/// </summary>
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
	/// <summary>
	/// Second block, with the same eight-by-five layout as the unsuffixed block above. Each N field
	/// mirrors the field with the same kind and slot number there.
	/// </summary>
	public double WholeN1 { get; set; }
	public double RetailN1 { get; set; }
	public double ExportN1 { get; set; }
	public double ImportN1 { get; set; }
	public double DealerN1 { get; set; }
	public double GeneralN1 { get; set; }
	public double VendorN1 { get; set; }
	public double EndUserN1 { get; set; }
	public double WholeN2 { get; set; }
	public double RetailN2 { get; set; }
	public double ExportN2 { get; set; }
	public double ImportN2 { get; set; }
	public double DealerN2 { get; set; }
	public double GeneralN2 { get; set; }
	public double VendorN2 { get; set; }
	public double EndUserN2 { get; set; }
	public double WholeN3 { get; set; }
	public double RetailN3 { get; set; }
	public double ExportN3 { get; set; }
	public double ImportN3 { get; set; }
	public double DealerN3 { get; set; }
	public double GeneralN3 { get; set; }
	public double VendorN3 { get; set; }
	public double EndUserN3 { get; set; }
	public double WholeN4 { get; set; }
	public double RetailN4 { get; set; }
	public double ExportN4 { get; set; }
	public double ImportN4 { get; set; }
	public double DealerN4 { get; set; }
	public double GeneralN4 { get; set; }
	public double VendorN4 { get; set; }
	public double EndUserN4 { get; set; }
	public double WholeN5 { get; set; }
	public double RetailN5 { get; set; }
	public double ExportN5 { get; set; }
	public double ImportN5 { get; set; }
	public double DealerN5 { get; set; }
	public double GeneralN5 { get; set; }
	public double VendorN5 { get; set; }
	public double EndUserN5 { get; set; }
	/// <summary>
	/// Navigation to the material that MatID refers to. It is nullable, so it is null whenever the
	/// related row has not been loaded with this one.
	/// </summary>
	public DaldatraMaterial? DaldatraMaterial { get; set; }
}
/// <summary>
/// Row in mnrmatreplace that ties a ParentID to a MatID. Both keys are non-nullable, and only the
/// optional Number may be absent.
/// </summary>
[Table("mnrmatreplace")]
public class DaldatraMatReplace
{
	public Guid ID { get; set; }
	public double? Number { get; set; }
	public Guid ParentID { get; set; }
	public Guid MatID { get; set; }
	public DaldatraMaterial? DaldatraMaterial { get; set; }
}
/// <summary>
/// Row in mnrmatstore that pairs one MatID with one StoreID and holds five quantity slots plus an
/// average cost.
/// </summary>
[Table("mnrmatstore")]
public class DaldatraMatStore
{
	public Guid ID { get; set; }
	public Guid MatID { get; set; }
	public Guid StoreID { get; set; }
	/// <summary>
	/// The quantities are nullable, so a slot holding null is distinct from a slot holding 0.
	/// </summary>
	public double? Qty1 { get; set; }
	public double? Qty2 { get; set; }
	public double? Qty3 { get; set; }
	public double? Qty4 { get; set; }
	public double? Qty5 { get; set; }
	public double? AvgCostPrice { get; set; }
	/// <summary>
	/// UpdatedAt is nullable and nothing in this class sets it; it stays null until the code that
	/// saves the row assigns it.
	/// </summary>
	public DateTime? UpdatedAt { get; set; }
	public DaldatraMaterial? DaldatraMaterial { get; set; }
	public DaldatraStore? DaldatraStore { get; set; }
}
/// <summary>
/// Detail row of mnrmtfiledetail. It belongs to a DaldatraMtFileMain through ParentID, and that
/// parent lists it in its DaldatraMtFileDetails collection.
/// </summary>
[Table("mnrmtfiledetail")]
public class DaldatraMtFileDetail
{
	public Guid ID { get; set; }
	public int? Number { get; set; }
	public Guid ParentID { get; set; }
	public Guid? TypeID { get; set; }
	/// <summary>
	/// FromNum and ToNum are independent nullable doubles. Nothing here requires FromNum to be at
	/// or below ToNum.
	/// </summary>
	public double? FromNum { get; set; }
	public double? ToNum { get; set; }
	[StringLength(4000)]
	public string Notes { get; set; }
	public DaldatraMtFileMain? DaldatraMtFileMain { get; set; }
}
[Table("mnrmtfilemain")]
public class DaldatraMtFileMain
{
	/// <summary>
	/// Header row of mnrmtfilemain that owns the detail rows above.
	/// </summary>
	public Guid ID { get; set; }
	public int? Number { get; set; }
	public Guid DBID { get; set; }
	public Guid TblID { get; set; }
	[StringLength(1000)]
	public string NContain { get; set; }
	[StringLength(4000)]
	public string Condition { get; set; }
	/// <summary>
	/// Starts as an empty list, so code can add detail rows to a freshly built header without a
	/// null check.
	/// </summary>
	public ICollection<DaldatraMtFileDetail> DaldatraMtFileDetails { get; set; } = new List<DaldatraMtFileDetail>();
}
/// <summary>
/// Row of mnrmultidb, holding a database name of up to 512 characters and notes of up to 1000.
/// </summary>
[Table("mnrmultidb")]
public class DaldatraMultiDB
{
	public Guid ID { get; set; }
	public int? Number { get; set; }
	[StringLength(512)]
	public string DBName { get; set; }
	[StringLength(1000)]
	public string Notes { get; set; }
}
/// <summary>
/// Row of mnrnotes. Number is a nullable double, while Num (capped at 512) and InNumber are
/// separate text columns. Several references come in numbered pairs: Account1ID and Account2ID,
/// CostJob1ID and CostJob2ID, SellMan1ID and SellMan2ID.
/// </summary>
[Table("mnrnotes")]
public class DaldatraNotes
{
	public Guid ID { get; set; }
	public double? Number { get; set; }
	[StringLength(512)]
	public string Num { get; set; }
	public string InNumber { get; set; }
	public int? Type { get; set; }
	public int? State { get; set; }
	/// <summary>
	/// Date, DueDate and ColDate are each nullable, so any of them may be absent without the others
	/// being affected.
	/// </summary>
	public DateTime? Date { get; set; }
	public DateTime? DueDate { get; set; }
	public DateTime? ColDate { get; set; }
	public double? Val { get; set; }
	public Guid? CurrencyID { get; set; }
	public double? CurrencyVal { get; set; }
	public Guid? Account1ID { get; set; }
	public Guid? Account2ID { get; set; }
	public Guid? CostJob1ID { get; set; }
	public Guid? CostJob2ID { get; set; }
	public Guid? SellMan1ID { get; set; }
	public Guid? SellMan2ID { get; set; }
	[StringLength(1000)]
	public string Notes1 { get; set; }
	[StringLength(1000)]
	public string Notes2 { get; set; }
	[StringLength(512)]
	public string OrgName { get; set; }
	[StringLength(512)]
	public string Dest { get; set; }
	public Guid? ParentID { get; set; }
	public Guid? BranchID { get; set; }
	/// <summary>
	/// FolderInt and FolderExt carry no length cap, and FolderDate beside them is nullable.
	/// </summary>
	public string FolderInt { get; set; }
	public string FolderExt { get; set; }
	public DateTime? FolderDate { get; set; }
	public Guid? TypeID { get; set; }
}
/// <summary>
/// Row of mnrnotestype holding Def* default references and b-prefixed switches.
/// </summary>
[Table("mnrnotestype")]
public class DaldatraNotesType
{
	public Guid ID { get; set; }
	public int? Number { get; set; }
	[StringLength(512)]
	public string Code { get; set; }
	[StringLength(512)]
	public string Name { get; set; }
	[StringLength(512)]
	public string LatinName { get; set; }
	public int? Type { get; set; }
	public string Dest { get; set; }
	public Guid? DefPayAccID { get; set; }
	public Guid? DefRecAccID { get; set; }
	public Guid? DefCollectAccID { get; set; }
	public Guid? DefEndorseAccID { get; set; }
	public Guid? DefCostJobID { get; set; }
	public Guid? DefSellManID { get; set; }
	public Guid? DefBranchID { get; set; }
	/// <summary>
	/// These switches are bool?, so each can be true, false or unset.
	/// </summary>
	public bool? bPayable { get; set; }
	public bool? bReceivable { get; set; }
	public bool? bTransfer { get; set; }
	public bool? bAutoEntry { get; set; }
	public bool? bCanCollect { get; set; }
	public bool? bCanEndorse { get; set; }
	public bool? bCanReturn { get; set; }
	public bool? bGenColEnt { get; set; }
	public bool? bGenEndEnt { get; set; }
	public bool? bGenRetEnt { get; set; }
	public int? State { get; set; }
	public bool? bAutoEntryPost { get; set; }
	[StringLength(256)]
	public string smsMsg { get; set; }
	[StringLength(256)]
	public string smsLatinMsg { get; set; }
	/// <summary>
	/// Unlike the flags above, the three bsms flags are non-nullable bool. They read false when
	/// never assigned and cannot store null.
	/// </summary>
	public bool bsmsAdd { get; set; }
	public bool bsmsUpdate { get; set; }
	public bool bsmsDelete { get; set; }
	public Guid? DefCurID { get; set; }
	/// <summary>
	/// CFldMask is a nullable long here, but DaldatraPayType declares a non-nullable long CFldMask.
	/// </summary>
	public long? CFldMask { get; set; }
}
/// <summary>
/// Row of mnroffer with a FromDate/ToDate window, account references and discount figures. All of
/// these are nullable, so any of them may be absent.
/// </summary>
[Table("mnroffer")]
public class DaldatraOffer
{
	public Guid ID { get; set; }
	public double? Number { get; set; }
	[StringLength(512)]
	public string Code { get; set; }
	[StringLength(512)]
	public string Name { get; set; }
	[StringLength(512)]
	public string LatinName { get; set; }
	public DateTime? FromDate { get; set; }
	public DateTime? ToDate { get; set; }
	public Guid? CostJobID { get; set; }
	public Guid? SaleManID { get; set; }
	public Guid? CustAccID { get; set; }
	public Guid? MatAccID { get; set; }
	public Guid? MatDiscAccID { get; set; }
	public Guid? GrantMatAccID { get; set; }
	public Guid? GrantMatDiscAccID { get; set; }
	public Guid? CurrencyID { get; set; }
	public bool? bActive { get; set; }
	public int? OfferType { get; set; }
	public int? OfferRequire { get; set; }
	public int? CntUseOffer { get; set; }
	public int? Unit { get; set; }
	public double? QtyOrValue { get; set; }
	/// <summary>
	/// DiscValue and DiscPercent are separate columns. Nothing in this class stops both from being
	/// set, or forces one of them to be set.
	/// </summary>
	public double? DiscValue { get; set; }
	public double? DiscPercent { get; set; }
	public DateTime? CDate { get; set; }
	public DateTime? UDate { get; set; }
	public Guid? MatCostAccID { get; set; }
}
/// <summary>
/// Row of mnrofferclass that attaches a DiscPercent to a pairing of CustClassID and MatClassID
/// under an optional ParentID.
/// </summary>
[Table("mnrofferclass")]
public class DaldatraOfferClass
{
	public Guid ID { get; set; }
	public int? Number { get; set; }
	public Guid? ParentID { get; set; }
	public Guid? CustClassID { get; set; }
	public Guid? MatClassID { get; set; }
	public double? DiscPercent { get; set; }
	[StringLength(512)]
	public string Note { get; set; }
	public int? Flag { get; set; }
}
/// <summary>
/// Row of mnrofferdetailcond under a DaldatraOfferMainCond. Its ParentID is non-nullable, unlike
/// the ParentID of most offer rows.
/// </summary>
[Table("mnrofferdetailcond")]
public class DaldatraOfferDetailCond
{
	public Guid ID { get; set; }
	public Guid ParentID { get; set; }
	public int? Number { get; set; }
	public string FldName { get; set; }
	public int? CondType { get; set; }
	public string CondText { get; set; }
	public int? RelLogic { get; set; }
	public DaldatraOfferMainCond? DaldatraOfferMainCond { get; set; }
}
/// <summary>
/// Row of mnrofferdiscount for a MatGrpID under an optional ParentID.
/// </summary>
[Table("mnrofferdiscount")]
public class DaldatraOfferDiscount
{
	public Guid ID { get; set; }
	public int? Number { get; set; }
	public Guid? ParentID { get; set; }
	public Guid? MatGrpID { get; set; }
	public int? Type { get; set; }
	public int? Unit { get; set; }
	public double? Qty { get; set; }
	public double? DiscValue { get; set; }
	public double? DiscPercent { get; set; }
	/// <summary>
	/// PriceType is a double? here, while DaldatraOfferGrantItem declares PriceType as int?.
	/// Copying a value from here to there needs an explicit conversion.
	/// </summary>
	public double? PriceType { get; set; }
	public bool? bGrpInclude { get; set; }
}
/// <summary>
/// Row of mnroffergrant that owns grant items through DaldatraOfferGrantItems.
/// </summary>
[Table("mnroffergrant")]
public class DaldatraOfferGrant
{
	public Guid ID { get; set; }
	public int? Number { get; set; }
	public Guid? ParentID { get; set; }
	public Guid? MatGrpID { get; set; }
	public int? Type { get; set; }
	public int? Unit { get; set; }
	public double? Qty { get; set; }
	public bool? bGrpInclude { get; set; }
	/// <summary>
	/// Starts empty, so items can be added straight away on a new instance.
	/// </summary>
	public ICollection<DaldatraOfferGrantItem> DaldatraOfferGrantItems { get; set; } = new List<DaldatraOfferGrantItem>();
}
/// <summary>
/// Row of mnroffergrantitem. Its nullable ParentID goes with the DaldatraOfferGrant navigation
/// below.
/// </summary>
[Table("mnroffergrantitem")]
public class DaldatraOfferGrantItem
{
	public Guid ID { get; set; }
	public int? Number { get; set; }
	public Guid? ParentID { get; set; }
	public Guid? MatID { get; set; }
	public int? PriceType { get; set; }
	public int? Unit { get; set; }
	public double? Qty { get; set; }
	public double? Price { get; set; }
	public int? Type { get; set; }
	public int? GrantType { get; set; }
	public DaldatraOfferGrant? DaldatraOfferGrant { get; set; }
}
/// <summary>
/// Row of mnroffermaincond holding a Condition text of up to 4000 characters and the detail
/// conditions that belong to it.
/// </summary>
[Table("mnroffermaincond")]
public class DaldatraOfferMainCond
{
	public Guid ID { get; set; }
	public int? Number { get; set; }
	public Guid? ParentID { get; set; }
	[StringLength(4000)]
	public string Condition { get; set; }
	public Guid? UserID { get; set; }
	public int? Type { get; set; }
	/// <summary>
	/// Starts empty, so code can add detail conditions without a null check.
	/// </summary>
	public ICollection<DaldatraOfferDetailCond> DaldatraOfferDetailConds { get; set; } = new List<DaldatraOfferDetailCond>();
}
/// <summary>
/// Row of mnrofferoptions that stores both an int Value and a text StrValue. Its UserID is
/// non-nullable, so every row is tied to a user key.
/// </summary>
[Table("mnrofferoptions")]
public class DaldatraOfferOptions
{
	public Guid ID { get; set; }
	public int? Number { get; set; }
	public int? Value { get; set; }
	[StringLength(1000)]
	public string StrValue { get; set; }
	public Guid UserID { get; set; }
}
/// <summary>
/// Row of mnroffersrc linking an optional ParentID to an optional TypeID.
/// </summary>
[Table("mnroffersrc")]
public class DaldatraOfferSrc
{
	public Guid ID { get; set; }
	public int? Number { get; set; }
	public Guid? ParentID { get; set; }
	public Guid? TypeID { get; set; }
}
/// <summary>
/// Row of mnrpay. The three NotMapped members that close the class are kept only in memory, and
/// none of them is written to the table.
/// </summary>
[Table("mnrpay")]
public class DaldatraPay
{
	public Guid ID { get; set; }
	public double? Number { get; set; }
	public DateTime? Date { get; set; }
	[StringLength(1000)]
	public string Notes { get; set; }
	public Guid? CurrencyID { get; set; }
	public double? CurrencyVal { get; set; }
	public Guid? PayTypeID { get; set; }
	public Guid? AccID { get; set; }
	public Guid? BranchID { get; set; }
	public Guid? CostJobID { get; set; }
	public Guid? SalesmanID { get; set; }
	public Guid? UserID { get; set; }
	/// <summary>
	/// SaveImage is never stored, so it holds a value only for the lifetime of the instance.
	/// </summary>
	[NotMapped]
	public bool SaveImage { get; set; }
	/// <summary>
	/// PayTypeRec and EntryRec are created with new instances, so neither is null after
	/// construction unless it is reassigned. Filling and saving them is left to the code that uses
	/// this class.
	/// </summary>
	[NotMapped]
	public DaldatraPayType PayTypeRec { get; set; } = new();
	[NotMapped]
	public DaldatraEntry EntryRec { get; set; } = new();
}
/// <summary>
/// Row of mnrpayterm under a bill, linked through the non-nullable ParentID and the DaldatraBill
/// navigation.
/// </summary>
[Table("mnrpayterm")]
public class DaldatraPayTerm
{
	public Guid ID { get; set; }
	public Guid ParentID { get; set; }
	public double? Number { get; set; }
	public double? Val { get; set; }
	public int? Type { get; set; }
	public int? Cnt { get; set; }
	[StringLength(512)]
	public string Notes { get; set; }
	public DaldatraBill? DaldatraBill { get; set; }
}
/// <summary>
/// Row of mnrpaytype with a series of int? Fld* settings, Def* default references and message
/// switches.
/// </summary>
[Table("mnrpaytype")]
public class DaldatraPayType
{
	public Guid ID { get; set; }
	public int? Number { get; set; }
	[StringLength(512)]
	public string Code { get; set; }
	[StringLength(512)]
	public string Name { get; set; }
	[StringLength(512)]
	public string LatinName { get; set; }
	public int? Color1 { get; set; }
	public int? Color2 { get; set; }
	public bool? bAutoPost { get; set; }
	public bool? bDetailed { get; set; }
	public bool? bBranch { get; set; }
	public bool? bCostJob { get; set; }
	public bool? bCostJobForAll { get; set; }
	public bool? bSalesman { get; set; }
	public bool? bSalesmanForAll { get; set; }
	public int? FldAcc { get; set; }
	public int? FldDebit { get; set; }
	public int? FldCredit { get; set; }
	public int? FldCurrency { get; set; }
	public int? FldCurVal { get; set; }
	public int? FldCurEqu { get; set; }
	public int? FldNotes { get; set; }
	public int? FldSalesMan { get; set; }
	public int? FldVendor { get; set; }
	public int? FldCostJob { get; set; }
	public int? FldContraAcc { get; set; }
	public Guid? DefAccID { get; set; }
	public Guid? DefCostJobID { get; set; }
	public Guid? DefBranchID { get; set; }
	public Guid? DefSalesmanID { get; set; }
	public int? FldClass { get; set; }
	[StringLength(512)]
	public string MenuName { get; set; }
	[StringLength(512)]
	public string MenuLatinName { get; set; }
	public bool? bUseSMS { get; set; }
	public bool? bForceCostJob { get; set; }
	public bool? bForceSalesman { get; set; }
	public bool? bBeginEntry { get; set; }
	/// <summary>
	/// Here smsMsg and smsLatinMsg have no length cap, and the bsms flags are nullable.
	/// DaldatraNotesType caps both messages at 256 and makes its flags non-nullable.
	/// </summary>
	public string smsMsg { get; set; }
	public string smsLatinMsg { get; set; }
	public bool? bsmsAdd { get; set; }
	public bool? bsmsUpdate { get; set; }
	public bool? bsmsDelete { get; set; }
	public int? FldDate { get; set; }
	public int? FldDebit2 { get; set; }
	public int? FldCredit2 { get; set; }
	public int? Type { get; set; }
	[StringLength(256)]
	public string FldDName { get; set; }
	[StringLength(256)]
	public string FldCName { get; set; }
	public Guid? DefCurID { get; set; }
	/// <summary>
	/// CFldMask is a non-nullable long here, so it reads 0 when never assigned.
	/// </summary>
	public long CFldMask { get; set; }
	public bool? bTaxEntry { get; set; }
	public Guid? DefTaxAccID { get; set; }
	public int? FldTax { get; set; }
	public int? FldTaxRatio { get; set; }
	public int? FldTaxType { get; set; }
	public int? FldEntityName { get; set; }
	public int? FldTaxNum { get; set; }
	public int? FldInvoiceNum { get; set; }
	public int? FldTaxAcc { get; set; }
	public bool? bUseWhatsApp { get; set; }
	/// <summary>
	/// The WhatsApp texts use MaxLength instead of the StringLength attribute used elsewhere, with
	/// the same 256-character cap.
	/// </summary>
	[MaxLength(256)]
	public string WhatsAppMsg { get; set; }
	[MaxLength(256)]
	public string WhatsAppLatinMsg { get; set; }
	public bool? bWhatsAppAdd { get; set; }
	public bool? bWhatsAppUpdate { get; set; }
	public bool? bWhatsAppDelete { get; set; }
	public bool? bWhatsAppDoc { get; set; }
}
/// <summary>
/// Row of mnrperiod. FromDate and ToDate are both nullable, and nothing here checks their order.
/// </summary>
[Table("mnrperiod")]
public class DaldatraPeriod
{
	public Guid ID { get; set; }
	[StringLength(512)]
	public string Code { get; set; }
	public double? Number { get; set; }
	[StringLength(512)]
	public string Name { get; set; }
	[StringLength(512)]
	public string LatinName { get; set; }
	public DateTime? FromDate { get; set; }
	public DateTime? ToDate { get; set; }
}
/// <summary>
/// Row of mnrpiages linked to both a ParentID and a PayID.
/// </summary>
[Table("mnrpiages")]
public class DaldatraPIAges
{
	public Guid ID { get; set; }
	public Guid ParentID { get; set; }
	public Guid PayID { get; set; }
	public double? Number { get; set; }
	public double? Value { get; set; }
	/// <summary>
	/// Date and MaturityDate are non-nullable, so every row must hold both dates.
	/// </summary>
	public DateTime Date { get; set; }
	public DateTime MaturityDate { get; set; }
	[StringLength(512)]
	public string Notes { get; set; }
}
