/*
 * Binds the daldatraDistQuizItem table to a class of nullable auto-properties holding a Question
 * string and an int? QuestionType under a ParentID, with no UpdatedAt, unlike DaldatraDistQuiz.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ClassLibrary.GlobalModels;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraDistQuizItem")]
    public class DaldatraDistQuizItem : Daldatra
    {
        public int? Number { get; set; } = null;
        public Guid? ParentID { get; set; } = null;
        public string Question { get; set; } = null;
        public int? QuestionType { get; set; } = null;
    }
}
