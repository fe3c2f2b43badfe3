/*
 * Maps a row of the daldatraDistSrc table: a Number with a ParentID and a TypeID link.
 */
using CYVATRAIntegration.ViewModels;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraDistSrc")]
    public class DaldatraDistSrc : ClassLibrary.GlobalModels.Daldatra
    {
        public int? Number { get; set; }
        public Guid? ParentID { get; set; }
        public Guid? TypeID { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
