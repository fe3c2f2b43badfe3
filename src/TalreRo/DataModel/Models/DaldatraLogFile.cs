/*
 * Describes one row of table mnrlogfile, a log entry for a user. It records time and machine, a
 * type and subtype, the affected record, a date range, optional IDs of related entities, notes,
 * and four generic Guid and four string slots. Its detail rows are held in DaldatraLogFileDetails
 * and each points back through LogID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrlogfile")]
    public class DaldatraLogFile
    {
        public Guid ID { get; set; }
        /// <summary>
        /// The only required field besides ID; every other value in the entry is nullable.
        /// </summary>
        public Guid UserID { get; set; }
        public int? DID { get; set; }
        public DateTime? LogTime { get; set; }

        [StringLength(512)]
        public string? Computer { get; set; }

        [StringLength(512)]
        public string? SysUser { get; set; }

        public int? Type { get; set; }
        public int? SubType { get; set; }
        /// <summary>
        /// RecID, RecNum and RecTypeID describe the affected record by value only, since no
        /// navigation property is declared for it.
        /// </summary>
        public Guid? RecID { get; set; }

        [StringLength(512)]
        public string? RecNum { get; set; }
        public Guid? RecTypeID { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public Guid? CustID { get; set; }
        public Guid? AccID { get; set; }
        public Guid? GrpID { get; set; }
        public Guid? MatID { get; set; }
        public Guid? CostID { get; set; }
        public Guid? SellManID { get; set; }
        public Guid? StoreID { get; set; }

        [StringLength(1000)]
        public string? Notes { get; set; }
        /// <summary>
        /// Guid1 to Guid4 and Str1 to Str4 are untyped slots, so their meaning depends on the code
        /// that writes each log type.
        /// </summary>
        public Guid? Guid1 { get; set; }
        public Guid? Guid2 { get; set; }

        public Guid? Guid3 { get; set; }
        public Guid? Guid4 { get; set; }
        [StringLength(512)]
        public string? Str1 { get; set; }

        [StringLength(512)]
        public string? Str2 { get; set; }

        [StringLength(512)]
        public string? Str3 { get; set; }

        [StringLength(512)]
        public string? Str4 { get; set; }
        /// <summary>
        /// Starts as an empty list, so details can be added to a new entry without a null check.
        /// </summary>
        public ICollection<DaldatraLogFileDetail> DaldatraLogFileDetails { get; set; } = new List<DaldatraLogFileDetail>();


    }
}
