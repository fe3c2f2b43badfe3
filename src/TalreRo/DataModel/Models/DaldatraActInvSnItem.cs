/*
 * Maps table mnractinvsnitem: a line under a DaldatraActInvSn that names a MatID and holds
 * ManualSn and ActualSn strings, each capped at 512 characters.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace TalreRo.DataModel.Models
{
    [Table("mnractinvsnitem")]

    public class DaldatraActInvSnItem
    {
        public Guid ID { get; set; }
        public double? Number { get; set; }
        /// <summary>
        /// ParentID and MatID are non-nullable Guids, so an unset value is written as Guid.Empty,
        /// not null.
        /// </summary>
        public Guid ParentID { get; set; }
        public Guid MatID { get; set; }

        [StringLength(512)]
        public string? ManualSn { get; set; }
        [StringLength(512)]
        public string? ActualSn { get; set; }  
        public DaldatraActInvSn? DaldatraActInvSn { get; set; }

    }
}
