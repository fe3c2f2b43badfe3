/*
 * Holds one row of mnrcomcollect under a required ParentID, pairing an optional DayNum with an
 * optional Rate.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrcomcollect")]
    public class DaldatraComCollect
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        public Guid ParentID { get; set; }
        public int? DayNum { get; set; }
        public double? Rate { get; set; }
    }
}
