/*
 * Binds the daldatraDistCompany table to a class whose Number and UpdatedAt are non-nullable, so
 * an unset instance has Number 0 and UpdatedAt at DateTime.MinValue.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ClassLibrary.GlobalModels;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraDistCompany")]
    public class DaldatraDistCompany : Daldatra
    {
        public int Number { get; set; } = 0;
        public string Code { get; set; } = null;
        public string Name { get; set; } = null;
        public string LatinName { get; set; } = null;
        public DateTime UpdatedAt { get; set; }
    }
}
