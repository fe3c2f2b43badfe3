/*
 * Binds the daldatraDistMultiAnswer table to a class of nullable auto-properties; the explicit
 * null initializers match the defaults C# would give anyway.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ClassLibrary.GlobalModels;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraDistMultiAnswer")]
    public class DaldatraDistMultiAnswer : Daldatra
    {
        public int? Number { get; set; } = null;
        public Guid? ParentID { get; set; } = null;
        public Guid? ParentItemID { get; set; } = null;
        public string Answer { get; set; } = null;
        public DateTime? UpdatedAt { get; set; } = null;

    }
}
