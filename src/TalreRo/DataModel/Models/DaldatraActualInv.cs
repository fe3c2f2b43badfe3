/*
 * Maps header table mnractualinv with notes, date, name and a Type code. It owns its
 * DaldatraActualInvItem lines in Items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;


namespace TalreRo.DataModel.Models
{
    [Table("mnractualinv")]
    public class DaldatraActualInv
    { 
        public Guid ID { get; set; }
        [StringLength(1000)]
        public string? Notes { get; set; }
        public DateTime? Date { get; set; }
        [StringLength(512)]
        public string? Name { get; set; }


        public int? Type { get; set; }
        /// <summary>
        /// A HashSet: the item class does not override equality, so adding the same instance twice
        /// keeps one copy. Enumeration order is not guaranteed.
        /// </summary>
        public ICollection<DaldatraActualInvItem> Items { get; set; } = new HashSet<DaldatraActualInvItem>();


    }
}
