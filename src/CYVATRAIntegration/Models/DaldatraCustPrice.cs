/*
 * Maps a row of the daldatraCustPrice table, pairing a MatID and a CustID with a sell price and a
 * purchase price, each with its own date.
 */
using CYVATRAIntegration.ViewModels;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraCustPrice")]
    public class DaldatraCustPrice : ClassLibrary.GlobalModels.Daldatra
    {
        public Guid? MatID { get; set; }
        public Guid? CustID { get; set; }
        public double? SellPrice { get; set; }
        public double? PurchasePrice { get; set; }
        /// <summary>
        /// Each price has its own nullable date, so one can be set while the other is null.
        /// </summary>
        public DateTime? SellPriceDate { get; set; }
        public DateTime? PurchasePriceDate { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
