/*
 * Entity for daldatraOffer rows, describing an offer by validity dates, linked accounts, cost job,
 * salesman and currency, plus type and discount values.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // daldatraOffer
    [Table("daldatraOffer")]
    public class DaldatraOffer : ClassLibrary.GlobalModels.Daldatra
    {
        public double? Number { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string LatinName { get; set; }
        /// <summary>
        /// FromDate and ToDate are independent nullable dates. This class does not check that one
        /// precedes the other.
        /// </summary>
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
        /// <summary>
        /// bActive is bool?, so it has three states: true, false and null.
        /// </summary>
        public bool? bActive { get; set; }
        public int? OfferType { get; set; }
        public int? OfferRequire { get; set; }
        public int? CntUseOffer { get; set; }
        public int? Unit { get; set; }
        /// <summary>
        /// QtyOrValue, DiscValue and DiscPercent are nullable doubles with no range checks in this
        /// class.
        /// </summary>
        public double? QtyOrValue { get; set; }
        public double? DiscValue { get; set; }
        public double? DiscPercent { get; set; }
        /// <summary>
        /// CDate and UDate are separate from UpdatedAt, and this class sets none of them.
        /// </summary>
        public DateTime? CDate { get; set; }
        public DateTime? UDate { get; set; }
        public Guid? MatCostAccID { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
