/*
 * Entity for daldatraMatBarcode rows, pairing a material ID with a barcode string and a unit, all
 * nullable.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // daldatraMatBarcode
    [Table("daldatraMatBarcode")]
    public class DaldatraMatBarcode : ClassLibrary.GlobalModels.Daldatra
    {
        public int? Number { get; set; }
        public Guid? MatID { get; set; }
        public string Barcode { get; set; }
        public int? Unit { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
