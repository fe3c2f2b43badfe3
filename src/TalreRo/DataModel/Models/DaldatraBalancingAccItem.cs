/*
 * Maps table mnrbalancingaccitem: a line under a DaldatraBalancingAcc, reached through Parent. It
 * holds an account, optional period, cost and salesman Guids, and separate Debit and Credit
 * amounts.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace TalreRo.DataModel.Models
{
    [Table("mnrbalancingaccitem")]
    public class DaldatraBalancingAccItem
    {
        public Guid ID { get; set; }

        public double? Number { get; set; }
        public Guid BalancingAccID { get; set; }
        public Guid AccID { get; set; }
        public Guid? PeriodID { get; set; }
        /// <summary>
        /// Debit and Credit are independent nullable doubles; nothing here stops a line from
        /// carrying both, one or neither.
        /// </summary>
        public double? Debit { get; set; }
        public double? Credit { get; set; }
        public Guid? CostID { get; set; }
        public Guid? SellManID { get; set; }
        [StringLength(512)]
        public string? Class { get; set; }
        [StringLength(512)]
        public string? Vendor { get; set; }
        public DaldatraBalancingAcc? Parent { get; set; }
    }
}
