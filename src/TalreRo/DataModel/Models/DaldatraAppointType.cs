/*
 * Maps lookup table mnrappointtype with number, code, name and latin name; each string is capped
 * at 512 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrappointtype")]
    public class DaldatraAppointType
    {
        public Guid ID { get; set; }
        public Double? Number { get; set; }
        [StringLength(512)]
        public string? Code { get; set; }
        [StringLength(512)]
        public string? Name { get; set; }
        [StringLength(512)]
        public string? LatinName { get; set; }

        /// <summary>
        /// Color is stored as a nullable double; this class does no conversion to a colour value.
        /// </summary>
        public double? Color { get; set; }

    }
}
