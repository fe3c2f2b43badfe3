/*
 * Maps a row of mnrtblmarge that names a table, with up to 2000 characters of Condition text and
 * an optional int Type.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrtblmarge")]
    public class DaldatraTblMarge
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        [StringLength(512)] public string? TableName { get; set; }
        [StringLength(2000)] public string? Condition { get; set; }
        public int? Type { get; set; }
    }
}
