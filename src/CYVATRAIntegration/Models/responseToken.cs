/*
 * Two plain data classes with no logic. UserAuthenticationResponse is a wide record of per-user
 * identifiers, flags, limits and print header and footer text, and UserAuthenticate is a company,
 * user name and password triple. Neither carries a Table attribute, unlike the entity classes
 * beside them, so neither is bound to a table by that means.
 */
using System;

namespace CYVATRAIntegration.Models
{
    /// <summary>
    /// Most members are nullable, so an absent value reads as null. Flags come in two forms, int?
    /// such as BSales and BPay and bool? such as BGps and Active, and the two forms cannot be
    /// assigned to each other without conversion.
    /// </summary>
    public class UserAuthenticationResponse
    {
        public Guid? ID { get; set; }
        public double? Number { get; set; }
        public string Name { get; set; }
        public Guid? DistMatrecVchrID { get; set; }
        public Guid? DistpayVchrID { get; set; }
        public Guid? DistCostJobID { get; set; }
        public Guid? DistAccID { get; set; }
        public Guid? SalesManID { get; set; }
        public Guid? DistSalesID { get; set; }
        public Guid? DistSalesReturnID { get; set; }
        public Guid? DistDiscAccID { get; set; }
        public Guid? DistAccIDCash { get; set; }
        public Guid? MainNewCustAccID { get; set; }
        public Guid? DistStoreID { get; set; }
        public Guid? DistTaxAccID { get; set; }
        public Guid? DistGrpMatID { get; set; }
        public Guid? UserID { get; set; }
        public int? DefPayType { get; set; }
        public int? DiscountOnInvoice { get; set; }
        public int? ExtraOnInvoice { get; set; }
        public int? minPrice { get; set; }
        public Guid? DistCustomBillID { get; set; }
        public int? MatNegative { get; set; }
        public int? NoInVoices { get; set; }
        public int? NoPayments { get; set; }
        public int? ChangeAccounts { get; set; }
        public bool? ChangeSellPrice { get; set; }
        public int? ShowActivity { get; set; }
        public int? ShowQuestion { get; set; }
        public int? ShowInvent { get; set; }
        public int? ShowRackPor { get; set; }
        public int? ShowNotSellReason { get; set; }
        public int? BNotCreditPay { get; set; }
        public bool? BChangeCustData { get; set; }
        public int? BAllowBonus { get; set; }
        public int? ActBudget { get; set; }
        public int? AvgVisitTime { get; set; }
        /// <summary>
        /// ExpFromDate and ExpToDate are strings, not DateTime, so this class neither parses nor
        /// checks any date format.
        /// </summary>
        public string ExpFromDate { get; set; }
        public string ExpToDate { get; set; }
        public int? ExpLstDays { get; set; }
        public int? BExcedActBudget { get; set; }
        public string BillCustomName { get; set; }
        public string BillCustomLatinName { get; set; }
        public int? MaxDisc { get; set; }
        public int? MultiCurrency { get; set; }
        public int? PayCode { get; set; }
        /// <summary>
        /// InvCode is a non-nullable int, unlike PayCode, RetCode and MatrecCode. An unset value
        /// reads 0 and cannot be told apart from a real 0.
        /// </summary>
        public int InvCode { get; set; }
        public bool? BChangeCustLoc { get; set; }
        public int? BNotShwCustBal { get; set; }
        public bool? BForceNSReason { get; set; }
        public int? BAllowNotEnternet { get; set; }
        public string Header { get; set; }
        public string Header2 { get; set; }
        public string Header3 { get; set; }
        public string Footer { get; set; }
        public string Footer2 { get; set; }
        public string Footer3 { get; set; }
        public int? ShowSN { get; set; }
        /// <summary>
        /// Token, Company and Password are plain strings that are set and read as is. The class
        /// applies no encoding or checks to them.
        /// </summary>
        public string Token { get; set; }
        public string Company { get; set; }
        public bool? Active { get; set; }
        public string Password { get; set; }
        public int? BWhole1 { get; set; }
        public int? BRetail { get; set; }
        public int? BImport { get; set; }
        public int? BDealer1 { get; set; }
        public int? BVendor { get; set; }
        public int? BEndUser1 { get; set; }
        public int? BExport1 { get; set; }
        public int? BGeneral1 { get; set; }
        public bool? BExpstat { get; set; }
        public bool? BToCurDay { get; set; }
        public int? Distance { get; set; }
        public int? BVisitInArea { get; set; }
        public Guid? TenantId { get; set; }
        public int? RetCode { get; set; }
        public int? MatrecCode { get; set; }
        public bool? BGps { get; set; }
        public int? BSales { get; set; }
        public int? BReturn { get; set; }
        public int? BQuestion { get; set; }
        public int? BInventory { get; set; }
        public int? BNotSales { get; set; }
        public int? BMatrecpit { get; set; }
        public int? BPay { get; set; }
        public int? BCustStatment { get; set; }
        public int? BShareShelf { get; set; }
        /// <summary>
        /// IsUpdate is non-nullable too, so a new instance holds 0, while IsActive below starts as
        /// null.
        /// </summary>
        public int IsUpdate { get; set; }
        public int? BShwCollectionRep { get; set; }

        //Section Memo Headers
        public string HeadVocher { get; set; }
        public string Head1Vocher { get; set; }
        public string Head2Vocher { get; set; }
        public string FootVocher { get; set; }
        public string Foot1Vocher { get; set; }
        public string Foot2Vocher { get; set; }
        public int? IsActive { get; set; }
    }


    /// <summary>
    /// The credentials are three unchecked strings. company is lower-case while UserName and
    /// Password are Pascal-case, so a case-sensitive name match treats them differently.
    /// </summary>
    public class UserAuthenticate
    {
        public string company { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }

}
