/*
 * Describes a cost job in mnrcostjob with a number, an optional parent, a type, two long mask
 * values, names, a code, notes, and its DaldatraCostJobItem rows. Unlike DaldatraBranch, its masks
 * and strings are non-nullable, and every string starts as string.Empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrcostjob")]
    public class DaldatraCostJob
    {
        public Guid ID { get; set; }
        public int Number { get; set; }
        /// <summary>
        /// ParentID is nullable, so a cost job without a parent stores null here.
        /// </summary>
        public Guid? ParentID { get; set; }
        public int Type { get; set; }
        public long ExSMask1 { get; set; }
        public long ExSMask2 { get; set; }

        [StringLength(512)]
        public string Name { get; set; } = string.Empty;

        [StringLength(512)]
        public string LatinName { get; set; } = string.Empty;

        [StringLength(512)]
        public string Code { get; set; } = string.Empty;

        [StringLength(1000)]
        public string Notes { get; set; } = string.Empty;
        /// <summary>
        /// The collection is empty on a new instance, so items can be added directly.
        /// </summary>
        public ICollection<DaldatraCostJobItem> DaldatraCostJobItems { get; set; } = [];
    }
}
