/*
 * Maps a row of the daldatraLogFile table: who and where (UserID, Computer, SysUser), when, a Type
 * and SubType, the record touched, a date range, optional links to other records, and spare Guid
 * and Str text slots.
 */
using CYVATRAIntegration.ViewModels;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraLogFile")]
    public class DaldatraLogFile : ClassLibrary.GlobalModels.Daldatra
    {
        public Guid? UserID { get; set; }
        /// <summary>
        /// DID, Type and SubType are non-nullable ints, so unset values read as 0.
        /// </summary>
        public int DID { get; set; }
        /// <summary>
        /// LogTime, FromDate, ToDate and UpdatedAt are non-nullable DateTime, so any left unset
        /// hold DateTime.MinValue, not null.
        /// </summary>
        public DateTime LogTime { get; set; }
        public string Computer { get; set; }
        public string SysUser { get; set; }
        public int Type { get; set; }
        public int SubType { get; set; }
        public Guid? RecID { get; set; }
        public string RecNum { get; set; }
        public Guid? RecTypeID { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public Guid? CustID { get; set; }
        public Guid? AccID { get; set; }
        public Guid? GrpID { get; set; }
        public Guid? MatID { get; set; }
        public Guid? CostID { get; set; }
        public Guid? SellManID { get; set; }
        public Guid? StoreID { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Guid1 to Guid4 are strings, not Guid, so they accept any text.
        /// </summary>
        public string Guid1 { get; set; }
        public string Guid2 { get; set; }
        public string Guid3 { get; set; }
        public string Guid4 { get; set; }
        public string Str1 { get; set; }
        public string Str2 { get; set; }
        public string Str3 { get; set; }
        public string Str4 { get; set; }
        public DateTime UpdatedAt { get; set; }
    }
}
