/*
 * Maps one mnrcommat row that can carry a MatID or GrpID, a CostJobID and an account pair, along
 * with Rate, Value, CreditValue and CreditRate.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrcommat")]

    public class DaldatraComMat
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        public Guid? ParentID { get; set; }
        public Guid? MatID { get; set; }
        public Guid? GrpID { get; set; }
        public Guid? CostJobID { get; set; }
        public Guid? AccID { get; set; }
        public Guid? ContraAccID { get; set; }
        public double? Rate { get; set; }
        public double? Value { get; set; }
        public double? CreditValue { get; set; }
        public double? CreditRate { get; set; }
        /// <summary>
        /// bIncludeGrp is a bool?, so null and false are separate states, and code that reads it
        /// has to decide what null means.
        /// </summary>
        public bool? bIncludeGrp { get; set; }
    }
}
