/*
 * Describes one row of table mnrinvsettlement: for a store, two parallel sets of settings, one
 * prefixed In_ and one prefixed Out_. Each set names a bill type, a pay type and optional account,
 * cost job, sales man, price type, vendor and class.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security;

namespace TalreRo.DataModel.Models
{
    [Table("mnrinvsettlement")]
    public class DaldatraInvSettleMent
    {
        public Guid ID { get; set; }
        /// <summary>
        /// StoreID, both bill type IDs and both pay types are non-nullable, so each row must set
        /// them for both sides.
        /// </summary>
        public Guid StoreID { get; set; }
        public Guid In_BillTypeID { get; set; }
        public Guid? In_AccID { get; set; }
        public Guid? In_CostJobID { get; set; }
        public Guid? In_SaleManID { get; set; }
        public int In_PayType { get; set; }
        /// <summary>
        /// The price types are nullable ints while the pay types are not, so a row may leave the
        /// price type unset.
        /// </summary>
        public int? In_PriceType { get; set; }

        [StringLength(512)]
        public string? In_Vendor { get; set; }

        [StringLength(512)]
        public string? In_Class { get; set; }


        /// <summary>
        /// Mirrors the In_ fields one for one, so a change to one side usually needs the same
        /// change on the other.
        /// </summary>
        public Guid Out_BillTypeID { get; set; }
        public Guid? Out_AccID { get; set; }
        public Guid? Out_CostJobID { get; set; }
        public Guid? Out_SaleManID { get; set; }
        public int Out_PayType { get; set; }
        public int? Out_PriceType { get; set; }

        [StringLength(512)]
        public string? Out_Vendor { get; set; }

        [StringLength(512)]
        public string? Out_Class { get; set; }
    }
}
