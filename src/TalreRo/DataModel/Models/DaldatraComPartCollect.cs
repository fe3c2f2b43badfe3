/*
 * Has the same shape as DaldatraComCollect, with a required ParentID and an optional DayNum and
 * Rate, but maps to mnrcompartcollect.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrcompartcollect")]
    public class DaldatraComPartCollect
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        public Guid ParentID { get; set; }
        public int? DayNum { get; set; }
        public double? Rate { get; set; }
    }
}
