/*
 * Entity for daldatraUserDiscSec rows, linking a user and a type to a MinPrice held as int? and a
 * MaxDisc held as double?.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // daldatraUserDiscSec
    [Table("daldatraUserDiscSec")]
    public class DaldatraUserDiscSec : ClassLibrary.GlobalModels.Daldatra
    {
        public Guid? UserID { get; set; }
        public Guid? TypeID { get; set; }
        public int? MinPrice { get; set; }
        public double? MaxDisc { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
