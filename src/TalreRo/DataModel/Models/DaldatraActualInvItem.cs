/*
 * Maps table mnractualinvitem: a line under a DaldatraActualInv, reached through Parent. It
 * records per MatID manual and actual quantities in five parallel slots, plus an expiry date.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace TalreRo.DataModel.Models
{
    [Table("mnractualinvitem")]
    public class DaldatraActualInvItem
    { 
        public Guid ID { get; set; }
        public Guid ParentID { get; set; }
        public Guid MatID { get; set; }
 
        /// <summary>
        /// ManualQty and ActualQty share their pattern with the ManualQty2 to 5 and ActualQty2 to 5
        /// slots below. All are nullable, so an unused slot stays null rather than 0.
        /// </summary>
        public double? ManualQty { get; set; }

        public double? ActualQty { get; set; }


        public DateTime? ExpireDate { get; set; }


        public double? ManualQty2 { get; set; }


        public double? ManualQty3 { get; set; }


        public double? ManualQty4 { get; set; }


        public double? ManualQty5 { get; set; }


		public double? ActualQty2 { get; set; }


		public double? ActualQty3 { get; set; }


		public double? ActualQty4 { get; set; }


		public double? ActualQty5 { get; set; }


        public int? Number { get; set; }
        public DaldatraActualInv? Parent { get; set; }


    }
}
