/*
 * Describes one row of table mnrmatbarcode: a barcode with a number and unit for a material,
 * linked by MatID and a navigation back to the material.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrmatbarcode")]
    public class DaldatraMatBarcode
    {
        public Guid ID { get; set; }
        public int Number { get; set; }
        [StringLength(512)]
        public string Barcode { get; set; } = string.Empty;
        public Guid MatID { get; set; }
        /// <summary>
        /// A plain int here, while the material names its units as strings Unit1 to Unit5.
        /// </summary>
        public int Unit { get; set; } 
        public DaldatraMaterial? DaldatraMaterial { get; set; }
    }
}
