/*
 * Maps a list header to mnrquickmatlst and its line rows to mnrquickmatlstitem. Each item holds an
 * optional MatID, a double Qty and an int Unit, and the header's collection and the item's back
 * reference form one one-to-many link.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrquickmatlst")]
    public class DaldatraQuickMatLst
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        [StringLength(512)] public string? Code { get; set; }
        [StringLength(512)] public string? Name { get; set; }
        [StringLength(512)] public string? LatinName { get; set; }

        /// <summary>
        /// Starts empty, so lines can be added to a new list at once.
        /// </summary>
        public ICollection<DaldatraQuickMatLstItem> DaldatraQuickMatLstItems { get; set; } = new List<DaldatraQuickMatLstItem>();
    }

    [Table("mnrquickmatlstitem")]
    public class DaldatraQuickMatLstItem
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        public Guid ParentID { get; set; }
        public Guid? MatID { get; set; }
        public double? Qty { get; set; }
        public int? Unit { get; set; }

        public DaldatraQuickMatLst? DaldatraQuickMatLst { get; set; }
    }
}
