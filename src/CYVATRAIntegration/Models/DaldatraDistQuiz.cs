/*
 * Binds the daldatraDistQuiz table to a class with the same member names as DaldatraDistCompany,
 * but here Number and UpdatedAt may be null.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ClassLibrary.GlobalModels;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraDistQuiz")]
    public class DaldatraDistQuiz : Daldatra
    {
        public int? Number { get; set; } = null;
        public string Code { get; set; } = null;
        public string Name { get; set; } = null;
        public string LatinName { get; set; } = null;
        public DateTime? UpdatedAt { get; set; }
    }
}
