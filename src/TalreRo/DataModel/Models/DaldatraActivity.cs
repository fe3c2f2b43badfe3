/*
 * Maps table mnractivity, which has no navigation properties. Its strings are non-nullable and
 * start empty, and every number and Guid is required, so a new activity never holds nulls.
 */
using System;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnractivity")]
    public class DaldatraActivity
    {
        public Guid ID { get; set; }
        public int Number { get; set; }
        [StringLength(512)]
        public string Code { get; set; } = string.Empty;
        [StringLength(512)]
        public string Name { get; set; } = string.Empty;
        [StringLength(512)]
        public string LatinName { get; set; } = string.Empty;
        [StringLength(1000)]
        public string Notes { get; set; } = string.Empty;
        public Guid ParentID { get; set; }


        /// <summary>
        /// ExSMask1 and ExSMask2 are required 64-bit columns with no attribute; both are 0 on a new
        /// activity.
        /// </summary>
        public long ExSMask1 { get; set; }


        public long ExSMask2 { get; set; }

    }
}
