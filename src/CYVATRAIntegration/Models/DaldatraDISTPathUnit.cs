/*
 * Maps a row of the daldatraDISTPathUnit table, joining a DistUnitID to a DistPathID and a
 * DistClassID, with a BeginDate.
 */
using CYVATRAIntegration.ViewModels;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraDISTPathUnit")]
    public class DaldatraDISTPathUnit : ClassLibrary.GlobalModels.Daldatra
    {
        /// <summary>
        /// Unlike DaldatraDISTPathCust, Number here is nullable.
        /// </summary>
        public double? Number { get; set; }
        public Guid? DistUnitID { get; set; }
        public Guid? DistPathID { get; set; }
        public Guid? DistClassID { get; set; }
        public DateTime? BeginDate { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
