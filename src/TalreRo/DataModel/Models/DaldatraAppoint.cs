/*
 * Maps table mnrappoint, which has no navigation properties. Number, Status, every Guid and every
 * date are non-nullable, so a new appointment holds 0, Guid.Empty and DateTime.MinValue until
 * filled.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrappoint")]
    public class DaldatraAppoint
    {
        public Guid ID { get; set; }
        public double Number { get; set; }
        [StringLength(512)]
        public string? Code { get; set; }
        [StringLength(1000)]
        public string? Description { get; set; }
        [StringLength(1000)]
        public string? Note { get; set; }
        public Guid TypeID { get; set; }
        /// <summary>
        /// Status is a plain int with no enum or range check here, so any value is accepted.
        /// </summary>
        public int Status { get; set; }
        public DateTime DueDate { get; set; }
        public Guid UserID { get; set; }
        /// <summary>
        /// CustID, SellManID and CostJobID cannot be null, so an appointment without one of them
        /// must store Guid.Empty.
        /// </summary>
        public Guid CustID { get; set; }
        public Guid SellManID { get; set; }
        public Guid CostJobID { get; set; }
        public DateTime CDate { get; set; }
        public DateTime UDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
