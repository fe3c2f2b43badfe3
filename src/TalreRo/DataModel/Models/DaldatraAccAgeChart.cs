/*
 * Maps table mnraccagechart: a chart header with number, names, currency, ToDate, type, user and
 * period count and length. It owns a list of DaldatraAccAgeChartItem rows. Every scalar except ID
 * is nullable, so a new chart stores nulls until it is filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace TalreRo.DataModel.Models
{
    [Table("mnraccagechart")]
    public class DaldatraAccAgeChart
    {
        /// <summary>
        /// EF Core treats ID as the primary key by convention, because of its name.
        /// </summary>
        public Guid ID { get; set; }
        public int? Number { get; set; }
        [StringLength(512)]
        public string? Name { get; set; }
        [StringLength(512)]
        public string? LatinName { get; set; }

        public Guid? CurrencyID { get; set; }

        public DateTime? ToDate { get; set; }
        public int? Type { get; set; }
        public bool? ByValue { get; set; }
        public string? UserID { get; set; }
        public int? PeriodCount { get; set; }
        public int? PeriodLen { get; set; }


        /// <summary>
        /// Starts as an empty list, so items can be added to a new chart without a null check.
        /// </summary>
        public ICollection<DaldatraAccAgeChartItem> DaldatraAccAgeChartItems { get; set; } = new List<DaldatraAccAgeChartItem>();

    }
}
