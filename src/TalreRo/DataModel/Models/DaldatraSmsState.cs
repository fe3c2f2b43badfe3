/*
 * Maps a row of mnrsmsstate: a numbered state with Name, LatinName and Msg texts, each capped at
 * 512 characters by the fully qualified StringLength attribute.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrsmsstate")]
    public class DaldatraSmsState
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(512)] public string? Name { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(512)] public string? LatinName { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(512)] public string? Msg { get; set; }
    }
}
