/*
 * Describes one row of table mnrgrpreturnlimit: a numbered day count for a group, reachable from
 * the group's DaldatraGrpReturnLimits collection.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrgrpreturnlimit")]
    public class DaldatraGrpReturnLimit
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        /// <summary>
        /// Nullable, so a limit row can be stored with no group set.
        /// </summary>
        public Guid? GrpID { get; set; }
        public double? DayCount { get; set; }
        public DaldatraGrp? DaldatraGrp { get; set; }
    }
}
