/*
 * Describes one row of table mnrmatcollect: a quantity of a material, with a unit, linked to a
 * parent record. It also holds three optional flags and a navigation to the material.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrmatcollect")]
    public class DaldatraMatCollect
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        public Guid ParentID { get; set; }
        public Guid MatID { get; set; }
        /// <summary>
        /// Qty and Unit are non-nullable, so a new row starts with 0 for both.
        /// </summary>
        public double Qty { get; set; }
        public int Unit { get; set; }
        /// <summary>
        /// These three flags are nullable bools, so each can be true, false or unset.
        /// </summary>
        public bool? bFlexible { get; set; }
        public bool? bForced { get; set; }
        public bool? bChangeable { get; set; }

        public DaldatraMaterial? DaldatraMaterial { get; set; }
    }
}
