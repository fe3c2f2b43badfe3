/*
 * Row shape for table mnrcustprice, pairing optional MatID and CustID keys with sell and purchase
 * prices and their dates.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrcustprice")]
    public class DaldatraCustPrice
    {
        public Guid ID { get; set; }

        public Guid? MatID { get; set; }
        public Guid? CustID { get; set; }

        /// <summary>
        /// Every price and date is nullable, so a row can record one side without the other.
        /// </summary>
        public double? SellPrice { get; set; }
        public double? PurchasePrice { get; set; }
        public DateTime? SellPriceDate { get; set; }
        public DateTime? PurchasePriceDate { get; set; }
    }
}
