/*
 * Entity classes that map a chart record to the table mnrprfchart and its item rows to
 * mnrprfchartitem. The chart's DaldatraPrfChartItems collection and each item's DaldatraPrfChart
 * reference are the two ends of one one-to-many link.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrprfchart")]
    public class DaldatraPrfChart
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        /// <summary>
        /// StringLength(512) limits the value during validation, and under EF Core it also sets the
        /// column's maximum length.
        /// </summary>
        [StringLength(512)] public string? Name { get; set; }
        [StringLength(512)] public string? LatinName { get; set; }
        public Guid? CurrencyID { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public int? PeriodNum { get; set; }
        /// <summary>
        /// TypeSrc allows up to 4000 characters, far more than the other text columns.
        /// </summary>
        [StringLength(4000)] public string? TypeSrc { get; set; }
        public Guid UserID { get; set; }
        /// <summary>
        /// Starts as an empty list, so items can be added to a new chart without a null check.
        /// </summary>
        public ICollection<DaldatraPrfChartItem> DaldatraPrfChartItems { get; set; } = new List<DaldatraPrfChartItem>();
    }

    [Table("mnrprfchartitem")]
    public class DaldatraPrfChartItem
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        public Guid ParentID { get; set; }
        [StringLength(512)] public string? Name { get; set; }
        [StringLength(512)] public string? LatinName { get; set; }
        public Guid? AccID { get; set; }
        public Guid? GrpID { get; set; }
        public Guid? CostJobID { get; set; }
        public Guid? SellmanID { get; set; }

        /// <summary>
        /// Nullable back reference to the owning chart; it stays null unless the relationship is
        /// loaded or set.
        /// </summary>
        public DaldatraPrfChart? DaldatraPrfChart { get; set; }
    }
}
