/*
 * Binds the daldatraBillSN table to a class of nullable auto-properties with no behavior, holding
 * a string SN with a MatID and both a ParentID and a BillID Guid.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ClassLibrary.GlobalModels;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraBillSN")]
    public class DaldatraBillSN : Daldatra
    {
        public Guid? ParentID { get; set; }
        public Guid? BillID { get; set; }
        public double? Number { get; set; }
        public Guid? MatID { get; set; }
        public string SN { get; set; }
        public string Notes { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
