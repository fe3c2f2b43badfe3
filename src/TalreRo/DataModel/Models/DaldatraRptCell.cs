/*
 * Maps a row of mnrrptcell: a named item with an int Type, an optional FontID, up to 512
 * characters of Text, an int Color and an ImageType.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrrptcell")]
    public class DaldatraRptCell
    {
        public Guid ID { get; set; }
        [StringLength(512)] public string? Name { get; set; }
        public int? Type { get; set; }
        public Guid? FontID { get; set; }
        [StringLength(512)] public string? Text { get; set; }
        public int? Color { get; set; }
        public int? ImageType { get; set; }
    }
}
