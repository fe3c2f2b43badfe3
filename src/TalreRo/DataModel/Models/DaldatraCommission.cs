/*
 * Maps one mnrcommission row that links an optional SalesmanID, CostJobID and account pair to a
 * Rate, with four nullable switches.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrcommission")]
    public class DaldatraCommission
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        public Guid? SalesmanID { get; set; }
        public Guid? CostJobID { get; set; }
        public Guid? AccID { get; set; }
        public Guid? ContraAccID { get; set; }
        public double? Rate { get; set; }
        /// <summary>
        /// Each switch is a bool?, so it has three states: true, false, and null for unset.
        /// </summary>
        public bool? bGenOnSell { get; set; }
        public bool? bExtraAffect { get; set; }
        public bool? bDiscAffect { get; set; }
        public bool? bPartColAffect { get; set; }
    }
}
