/*
 * Maps a row of mnrstore: a numbered, coded store with names and notes that default to empty
 * strings, non-nullable dimensions and weight, required Guid links, and a collection of
 * DaldatraMatStore rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrstore")]
    public class DaldatraStore
    {
        public Guid ID { get; set; }
        public int Number { get; set; }
        [StringLength(512)] public string Name { get; set; } = string.Empty;
        [StringLength(512)] public string LatinName { get; set; } = string.Empty;
        public Guid ParentID { get; set; }
        [StringLength(512)] public string Code { get; set; } = string.Empty;
        [StringLength(1000)] public string Notes { get; set; } = string.Empty;
        public double Length { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Weight { get; set; }
        public Guid CostJobID { get; set; }
        public Guid AccID { get; set; }
        public long ExSMask1 { get; set; }
        public long ExSMask2 { get; set; }

        /// <summary>
        /// Starts as an empty list, so a new store reports no DaldatraMatStore rows instead of
        /// null.
        /// </summary>
        public ICollection<DaldatraMatStore> DaldatraMatStores { get; set; } = new List<DaldatraMatStore>();
    }
}
