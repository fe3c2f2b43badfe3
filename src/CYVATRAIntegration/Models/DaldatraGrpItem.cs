/*
 * Entity for daldatraGrpItem rows, linking a parent and a group by nullable Guid. Number is a
 * nullable double.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // daldatraGrpItem
    [Table("daldatraGrpItem")]
    public class DaldatraGrpItem : ClassLibrary.GlobalModels.Daldatra
    {
        public double? Number { get; set; }
        public Guid? ParentID { get; set; }
        public Guid? GrpID { get; set; }
    }
}
