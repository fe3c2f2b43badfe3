/*
 * Binds the daldatraPayTerm table to a class of nullable auto-properties with no behavior, each
 * row holding a Val, a Type and a Cnt under a ParentID.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ClassLibrary.GlobalModels;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraPayTerm")]
    public class DaldatraPayTerm : Daldatra
    {
        public Guid? ParentID { get; set; }
        public double? Number { get; set; }
        public double? Val { get; set; }
        public int? Type { get; set; }
        public int? Cnt { get; set; }
        public string Notes { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
