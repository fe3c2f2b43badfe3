/*
 * Maps a row of the daldatraDistVisitActivity table, linking a VisitID to a DistActivityID, each a
 * nullable Guid.
 */
using CYVATRAIntegration.ViewModels;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraDistVisitActivity")]
    public class DaldatraDistVisitActivity : ClassLibrary.GlobalModels.Daldatra
    {
        public Guid? VisitID { get; set; }
        public Guid? DistActivityID { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
