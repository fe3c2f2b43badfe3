/*
 * Maps a row of the daldatraMatStore table, pairing a MatID with a StoreID, five quantities and an
 * AvgCostPrice.
 */
using CYVATRAIntegration.ViewModels;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraMatStore")]
    public class DaldatraMatStore : ClassLibrary.GlobalModels.Daldatra
    {
        public Guid? MatID { get; set; }
        public Guid? StoreID { get; set; }
        /// <summary>
        /// Qty1 to Qty5 are each nullable, so one can be null while the others hold numbers.
        /// </summary>
        public double? Qty1 { get; set; }
        public double? Qty2 { get; set; }
        public double? Qty3 { get; set; }
        public double? Qty4 { get; set; }
        public double? Qty5 { get; set; }
        public double? AvgCostPrice { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
