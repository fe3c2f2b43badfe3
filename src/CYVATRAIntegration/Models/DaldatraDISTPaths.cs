/*
 * Entity for daldatraDISTPaths rows. Number is a nullable double here, where most sibling entities
 * use int?.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // daldatraDISTPaths
    [Table("daldatraDISTPaths")]
    public class DaldatraDISTPaths : ClassLibrary.GlobalModels.Daldatra
    {
        public double? Number { get; set; }
        public string Name { get; set; }
        public string LatinName { get; set; }
        /// <summary>
        /// bHoliday and IsActive are nullable ints, not bools, so null or any integer can be
        /// stored.
        /// </summary>
        public int? bHoliday { get; set; }
        public double ExSMask1 { get; set; }
        public double ExSMask2 { get; set; }

        public int? IsActive { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
