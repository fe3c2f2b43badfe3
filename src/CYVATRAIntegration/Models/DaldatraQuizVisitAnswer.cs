/*
 * Binds the daldatraQuizVisitAnswer table to a class holding both a string Answer and a Guid?
 * AnswerID, plus a non-nullable UpdatedAt that reads DateTime.MinValue until set.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ClassLibrary.GlobalModels;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraQuizVisitAnswer")]
    public class DaldatraQuizVisitAnswer : Daldatra
    {
        public Guid? VisitID { get; set; }
        public Guid? QuizID { get; set; }
        public Guid? QuesID { get; set; }
        public int? QuestionType { get; set; }
        public string Answer { get; set; }
        public Guid? AnswerID { get; set; }
        public Guid? UserID { get; set; }
        public DateTime UpdatedAt { get; set; }
    }
}
