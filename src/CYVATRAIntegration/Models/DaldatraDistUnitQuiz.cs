/*
 * Entity for daldatraDistUnitQuiz rows, linking a DistUnitID to a QuizID with a number and an
 * update time, all nullable.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // daldatraDistUnitQuiz
    [Table("daldatraDistUnitQuiz")]
    public class DaldatraDistUnitQuiz : ClassLibrary.GlobalModels.Daldatra
    {
        public int? Number { get; set; }
        public Guid? DistUnitID { get; set; }
        public Guid? QuizID { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
