/*
 * Row shape for table mnrdepart: a numbered, coded entry with an optional ParentID, names, notes,
 * eight optional account keys and an optional CostJobID.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrdepart")]
    public class DaldatraDepart
    {

        public Guid ID { get; set; }
        /// <summary>
        /// Number is non-nullable here, so an unset value is stored as 0.
        /// </summary>
        public int Number { get; set; }
        public Guid? ParentID { get; set; }
        [StringLength(512)]
        public string Name { get; set; } = string.Empty;
        [StringLength(512)]
        public string LatinName { get; set; } = string.Empty;
        [StringLength(512)]
        public string Code { get; set; } = string.Empty;
        [StringLength(1000)]
        public string Notes { get; set; } = string.Empty;
        /// <summary>
        /// Each account key is nullable and independent of the others, so a row may set any subset
        /// of them.
        /// </summary>
        public Guid? AccAssetsID { get; set; }
        public Guid? AccDepID { get; set; }
        public Guid? AccAcumDepID { get; set; }
        public Guid? AccExpID { get; set; }
        public Guid? AccCapitalWinsID { get; set; }
        public Guid? AccCapitalLossID { get; set; }
        public Guid? AccEstimateAddID { get; set; }
        public Guid? AccEstimateLossID { get; set; }
        public Guid? CostJobID { get; set; }



    }
}
