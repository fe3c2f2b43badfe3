/*
 * Entity for daldatraRackPortion rows, linking an account, a user and a visit by nullable Guid,
 * with an update time.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // daldatraRackPortion
    [Table("daldatraRackPortion")]
    public class DaldatraRackPortion : ClassLibrary.GlobalModels.Daldatra
    {
        public Guid? AccID { get; set; }
        public Guid? UserID { get; set; }
        public Guid? VisitID { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
