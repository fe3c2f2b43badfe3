/*
 * Maps a row of mnrrptheader that names a header and points at up to three cells, right, middle
 * and left, each by an optional Guid.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrrptheader")]
    public class DaldatraRptHeader
    {
        public Guid ID { get; set; }
        [StringLength(512)] public string? Name { get; set; }
        public Guid? RightCellID { get; set; }
        public Guid? MiddleCellID { get; set; }
        public Guid? LeftCellID { get; set; }
    }
}
