/*
 * Maps a row of the daldatraBranch table: Number, names, Code, Notes, a ParentID, eight account
 * links and two mask values.
 */
using CYVATRAIntegration.ViewModels;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraBranch")]
    public class DaldatraBranch : ClassLibrary.GlobalModels.Daldatra
    {
        public int? Number { get; set; }
        public string Name { get; set; }
        public string LatinName { get; set; }
        public string Code { get; set; }
        public string Notes { get; set; }
        public Guid? ParentID { get; set; }
        public Guid? AccAssetsID { get; set; }
        public Guid? AccDepID { get; set; }
        public Guid? AccAcumDepID { get; set; }
        public Guid? AccExpID { get; set; }
        public Guid? AccCapitalWinsID { get; set; }
        public Guid? AccCapitalLossID { get; set; }
        public Guid? AccEstimateAddID { get; set; }
        public Guid? AccEstimateLossID { get; set; }
        /// <summary>
        /// ExSMask1 and ExSMask2 are non-nullable doubles, so unset values read as 0.
        /// </summary>
        public double ExSMask1 { get; set; }
        public double ExSMask2 { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
