/*
 * Entity for daldatraDistUnitLocation rows, recording coordinates for an object identified by
 * ObjID and ObjType, with a user and date.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // daldatraDistUnitLocation
    [Table("daldatraDistUnitLocation")]
    public class DaldatraDistUnitLocation : ClassLibrary.GlobalModels.Daldatra
    {
        public Guid? ObjID { get; set; }
        public int? ObjType { get; set; }
        /// <summary>
        /// Each coordinate is a nullable double, so a row may lack any of them. This class enforces
        /// no range.
        /// </summary>
        public double? Longitude { get; set; }
        public double? Latitude { get; set; }
        public double? Altitude { get; set; }
        public Guid? UserID { get; set; }
        public DateTime? Date { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
