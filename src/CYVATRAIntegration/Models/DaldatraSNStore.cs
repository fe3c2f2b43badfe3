/*
 * Binds the daldatraSNStore table to a class of nullable auto-properties with no behavior, holding
 * a string SN alongside MatID, StoreID and BillID Guids, a Date and a Flag.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ClassLibrary.GlobalModels;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraSNStore")]
    public class DaldatraSNStore : Daldatra
    {
        public Guid? MatID { get; set; }
        public Guid? StoreID { get; set; }
        public string SN { get; set; }
        public Guid? BillID { get; set; }
        public DateTime? Date { get; set; }
        public int? Flag { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
