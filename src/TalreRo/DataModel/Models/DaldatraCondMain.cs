/*
 * Maps a named condition to mnrcondmain, with its Condition text, an owner UserID, an optional
 * Type and the DaldatraCondDetail lines under it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrcondmain")]
    public class DaldatraCondMain
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }

        [StringLength(512)]
        public string? Name { get; set; }

        /// <summary>
        /// Condition allows up to 4000 characters, the widest cap among these models.
        /// </summary>
        [StringLength(4000)]
        public string? Condition { get; set; }
        /// <summary>
        /// The collection starts empty, so details can be added without a null check.
        /// </summary>
        public ICollection<DaldatraCondDetail> DaldatraCondDetails { get; set; } = [];
        public Guid UserID { get; set; }
        public int? Type { get; set; }
    }
}
