/*
 * Maps table mnrbillsn: a serial number row under a DaldatraBill that names ParentID, BillID and
 * MatID.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace TalreRo.DataModel.Models
{
    [Table("mnrbillsn")]

    public class DaldatraBillSN
    {
        public Guid ID { get; set; }
        public Guid ParentID { get; set; }
        public Guid BillID { get; set; }
        public double? Number { get; set; }
        public Guid MatID { get; set; }
        /// <summary>
        /// SN is non-nullable and starts as an empty string. Unlike Notes, it has no length
        /// attribute.
        /// </summary>
        public string SN { get; set; } = string.Empty;
        [StringLength(512)]
        public string? Notes { get; set; }
        public DaldatraBill? DaldatraBill { get; set; }
    }
}
