/*
 * Entity for daldatraDistTerms rows, pairing a number with an old name and a new name, all
 * nullable.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // daldatraDistTerms
    [Table("daldatraDistTerms")]
    public class DaldatraDistTerms : ClassLibrary.GlobalModels.Daldatra
    {
        public int? Number { get; set; }
        public string OldName { get; set; }
        public string NewName { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
