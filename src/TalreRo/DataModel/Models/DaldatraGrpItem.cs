/*
 * Describes one row of table mnrgrpitem: an item tied to a group, with an optional fractional
 * number and a navigation back to that group.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrgrpitem")]
    public class DaldatraGrpItem
    {
        public Guid ID { get; set; }
        public Guid ParentID { get; set; }
        /// <summary>
        /// Non-nullable, unlike the group's own ParentID, so every item row must carry a group ID.
        /// </summary>
        public Guid GrpID { get; set; }
        public double? Number { get; set; }
        public DaldatraGrp? DaldatraGrp { get; set; }
    }
}
