/*
 * Maps a row of mnrrptsformats that pairs one ReportID with one FormatID; both are required Guids.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrrptsformats")]
    public class DaldatraRptsFormats
    {
        public Guid ID { get; set; }
        public Guid ReportID { get; set; }
        public Guid FormatID { get; set; }
    }
}
