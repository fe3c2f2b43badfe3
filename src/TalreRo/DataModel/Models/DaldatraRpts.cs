/*
 * Maps a row of mnrrpts: a named report with an optional CurrentFormatID that points at one
 * format.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrrpts")]
    public class DaldatraRpts
    {
        public Guid ID { get; set; }
        [StringLength(512)] public string? Name { get; set; }
        public Guid? CurrentFormatID { get; set; }
    }
}
