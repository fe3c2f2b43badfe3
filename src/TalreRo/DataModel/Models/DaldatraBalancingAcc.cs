/*
 * Maps header table mnrbalancingacc. It names an account, a currency and an optional cost job, and
 * owns its DaldatraBalancingAccItem lines in Items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrbalancingacc")]
    public class DaldatraBalancingAcc
    {
        public Guid ID { get; set; }
        public double? Number { get; set; }
        public Guid AccID { get; set; }
        public Guid CurrencyID { get; set; }
        public Guid? CostJobID { get; set; }

        /// <summary>
        /// Starts as an empty List, so lines keep insertion order in memory and a new header needs
        /// no null check.
        /// </summary>
        public ICollection<DaldatraBalancingAccItem> Items { get; set; } = new List<DaldatraBalancingAccItem>();
    }
}
