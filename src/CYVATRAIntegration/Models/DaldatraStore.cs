/*
 * Entity for daldatraStore rows. It adds physical measures, a cost job link and an account link to
 * the usual name, code and parent columns.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // daldatraStore
    [Table("daldatraStore")]
    public class DaldatraStore : ClassLibrary.GlobalModels.Daldatra
    {
        public int? Number { get; set; }
        public string Name { get; set; }
        public string LatinName { get; set; }
        public string Code { get; set; }
        public string Notes { get; set; }
        public Guid? ParentID { get; set; }
        /// <summary>
        /// Length, Width, Height and Weight are nullable doubles, and this class defines no units
        /// or ranges for them.
        /// </summary>
        public double? Length { get; set; }
        public double? Width { get; set; }
        public double? Height { get; set; }
        public double? Weight { get; set; }
        public Guid? CostJobID { get; set; }
        public Guid? AccID { get; set; }
        /// <summary>
        /// ExSMask1 and ExSMask2 are non-nullable doubles, so a new instance holds 0 in each.
        /// </summary>
        public double ExSMask1 { get; set; }
        public double ExSMask2 { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
