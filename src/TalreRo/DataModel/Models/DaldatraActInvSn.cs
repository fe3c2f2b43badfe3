/*
 * Maps header table mnractinvsn with number, notes, date and name. It owns the
 * DaldatraActInvSnItem lines that point back to it through their navigation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;


namespace TalreRo.DataModel.Models
{
    [Table("mnractinvsn")]
    public class DaldatraActInvSn
    {
        public Guid ID { get; set; }
        public double? Number { get; set; }
        [StringLength(1000)]
        public string? Notes { get; set; }
        public DateTime? Date { get; set; }
        [StringLength(512)]
        public string? Name { get; set; }
        /// <summary>
        /// Starts empty, so lines can be added to a new header without a null check.
        /// </summary>
        public ICollection<DaldatraActInvSnItem> DaldatraActInvSnItems { get; set; } = new List<DaldatraActInvSnItem>();


    }
}
