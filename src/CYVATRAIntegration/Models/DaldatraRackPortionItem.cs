/*
 * Entity for daldatraRackPortionItem rows. It links to a parent, a company and a group by nullable
 * Guid, with a nullable Percent that has no range enforced.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraRackPortionItem")]
    public class DaldatraRackPortionItem : ClassLibrary.GlobalModels.Daldatra
    {
        public Guid? ParentID { get; set; }
        public Guid? CompanyID { get; set; }
        public Guid? ContGrpID { get; set; }
        public double? Percent { get; set; }
    }
}
