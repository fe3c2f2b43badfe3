/*
 * Holds one row of mnrcomcollectval under a required ParentID, pairing an optional Value with an
 * optional Rate, both held as doubles.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrcomcollectval")]
    public class DaldatraComCollectVal
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        public Guid ParentID { get; set; }
        public double? Value { get; set; }
        public double? Rate { get; set; }
    }
}
