/*
 * Holds one line of a condition in mnrconddetail: a FldName, a CondType number, a CondText and a
 * RelLogic number, tied to a DaldatraCondMain.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrconddetail")]
    public class DaldatraCondDetail
    {
        public Guid ID { get; set; }
        public Guid ParentID { get; set; }
        public int? Number { get; set; }

        [StringLength(256)]
        public string? FldName { get; set; }
        public int? CondType { get; set; }

        [StringLength(512)]
        public string? CondText { get; set; }
        public int? RelLogic { get; set; }

        /// <summary>
        /// This navigation is nullable, while ParentID is not, so ParentID holds Guid.Empty if it
        /// is never set.
        /// </summary>
        public DaldatraCondMain? DaldatraCondMain { get; set; }
    }
}
