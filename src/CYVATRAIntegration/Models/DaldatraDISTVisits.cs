/*
 * Maps a row of the daldatraDISTVisits table: start and end times, codes, a sent value, a GPS
 * string, and DeviceID and AccID links.
 */
using CYVATRAIntegration.ViewModels;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraDISTVisits")]
    public class DaldatraDISTVisits : ClassLibrary.GlobalModels.Daldatra
    {
        public DateTime? VisitStart { get; set; }
        public DateTime? VisitEnd { get; set; }
        public int? VisitCode { get; set; }
        public string VisitActCode { get; set; }
        public int? VisitSent { get; set; }
        /// <summary>
        /// VisitGPS is one string, unlike the separate Longitude and Latitude doubles on
        /// DaldatraCust.
        /// </summary>
        public string VisitGPS { get; set; }
        public Guid? DeviceID { get; set; }
        public Guid? AccID { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
