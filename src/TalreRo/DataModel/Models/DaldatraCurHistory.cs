/*
 * Records a currency's CurrencyVal at a given Date in mnrcurhistory. Every field is non-nullable,
 * so an unset Date is DateTime.MinValue.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrcurhistory")]
    public class DaldatraCurHistory
    {
        public Guid ID { get; set; }
        public Guid CurrencyID { get; set; }
        public double CurrencyVal { get; set; }
        public DateTime Date { get; set; }
    }
}
