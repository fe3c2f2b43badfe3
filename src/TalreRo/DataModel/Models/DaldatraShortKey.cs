/*
 * Maps a row of mnrshortkey: an int Type, a double Key, up to 512 characters of Text, and a
 * command given as an int CmdDrv and a Guid CmdGuid.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrshortkey")]
    public class DaldatraShortKey
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        public int? Type { get; set; }
        public double? Key { get; set; }
        [StringLength(512)] public string? Text { get; set; }
        public int? CmdDrv { get; set; }
        public Guid? CmdGuid { get; set; }
    }
}
