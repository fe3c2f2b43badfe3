/*
 * Entity for daldatraCostJobItem rows. It holds its parent and cost job links as bare nullable
 * Guid values rather than object references.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // daldatraCostJobItem
    [Table("daldatraCostJobItem")]
    public class DaldatraCostJobItem : ClassLibrary.GlobalModels.Daldatra
    {
        public Guid? ParentID { get; set; }
        public Guid? CostJobID { get; set; }
        public double? Number { get; set; }
        public double? Value { get; set; }
    }
}
