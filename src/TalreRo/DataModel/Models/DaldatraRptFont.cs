/*
 * Maps a row of mnrrptfont that holds only a name of up to 512 characters and an int color.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrrptfont")]
    public class DaldatraRptFont
    {
        public Guid ID { get; set; }
        [StringLength(512)] public string? Name { get; set; }
        public int? Color { get; set; }
    }
}
