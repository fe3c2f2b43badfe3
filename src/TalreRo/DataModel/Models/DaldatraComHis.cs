/*
 * Keeps one row of mnrcomhis: optional parent and cost job references, a ToDate, a Rate and a
 * CreditRate, and an Amount. Every field except ID is nullable.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrcomhis")]

    public class DaldatraComHis
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        public Guid? ParentID { get; set; }
        public Guid? CostJobID { get; set; }
        public DateTime? ToDate { get; set; }
        public double? Rate { get; set; }
        public double? CreditRate { get; set; }
        public double? Amount { get; set; }
    }
}
