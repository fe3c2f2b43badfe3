/*
 * Maps table mnrbilldisc: a line under a DaldatraBill, reached through Parent. It carries an
 * account, Disc and Extra amounts, a currency and its value, a cost job, a salesman and a contra
 * account.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrbilldisc")]
    public class DaldatraBillDisc
    {
        public Guid ID { get; set; }
        /// <summary>
        /// A required Guid, so a new line holds Guid.Empty until it is set.
        /// </summary>
        public Guid daldatraBillID { get; set; }


        public double Number { get; set; }
        // AccID
        public Guid AccId { get; set; }


        /// <summary>
        /// Disc and Extra are separate required doubles, each 0 by default, so a line may record
        /// one, the other or both.
        /// </summary>
        public double Disc { get; set; }


        public double Extra { get; set; }


        public Guid CurrencyID { get; set; }


        public double CurrencyVal { get; set; }


        [StringLength(1000)]
        public string? Notes { get; set; }


        [StringLength(512)]
        public string? Vendor { get; set; }


        /// <summary>
        /// CostJobID, SalesmanID and ContraAccID are non-nullable, so an unused one stores
        /// Guid.Empty.
        /// </summary>
        public Guid CostJobID { get; set; }


        public Guid SalesmanID { get; set; }


        public Guid ContraAccID { get; set; }


        [StringLength(512)]
        public string? Class { get; set; }
        public DaldatraBill? Parent { get; set; }

    }
}
