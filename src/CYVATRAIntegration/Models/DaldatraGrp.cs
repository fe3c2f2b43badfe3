/*
 * Entity for daldatraGrp rows. It has the same name, code, notes and parent columns as
 * DaldatraCostJob and DaldatraSellman.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // daldatraGrp
    [Table("daldatraGrp")]
    public class DaldatraGrp : ClassLibrary.GlobalModels.Daldatra
    {
        public int? Number { get; set; }
        public string Name { get; set; }
        public string LatinName { get; set; }
        public string Code { get; set; }
        public string Notes { get; set; }
        public Guid? ParentID { get; set; }
        /// <summary>
        /// Type is int? here, while CostJob and Sellman use non-nullable int, so a null Type is
        /// possible only on this entity.
        /// </summary>
        public int? Type { get; set; }
        public double ExSMask1 { get; set; }
        public double ExSMask2 { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
