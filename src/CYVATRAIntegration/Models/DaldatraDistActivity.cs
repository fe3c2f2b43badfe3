/*
 * Maps a row of the daldatraDistActivity table, with a Number, a Code, a Name and a LatinName, all
 * optional.
 */
using CYVATRAIntegration.ViewModels;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraDistActivity")]
    public class DaldatraDistActivity : ClassLibrary.GlobalModels.Daldatra
    {
        public int? Number { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string LatinName { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
