/*
 * Maps a row of mnrrptformat: a named page setup with four int margins, double page size and
 * PPIX/PPIY values, paper size, orientation and printer name. It also holds Guid references for
 * the report and page headers and footers and for fonts. Every setting is nullable, so a format
 * can leave any of them unset.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrrptformat")]
    public class DaldatraRptFormat
    {
        public Guid ID { get; set; }
        [StringLength(512)] public string? Name { get; set; }
        public int? LeftMargin { get; set; }
        public int? RightMargin { get; set; }
        public int? TopMargin { get; set; }
        public int? BottomMargin { get; set; }
        /// <summary>
        /// These four IDs are plain Guid values with no navigation property, so loading the rows
        /// they point at needs a separate query or join.
        /// </summary>
        public Guid? ReportHeaderID { get; set; }
        public Guid? ReportFooterID { get; set; }
        public Guid? PageHeaderID { get; set; }
        public Guid? PageFooterID { get; set; }
        public Guid? FontID { get; set; }
        public double? PageWidth { get; set; }
        public double? PageHeight { get; set; }
        public double? PPIX { get; set; }
        public double? PPIY { get; set; }
        public int? PaperSize { get; set; }
        public int? Orientation { get; set; }
        [StringLength(512)] public string? PrinterName { get; set; }
        public int? Color { get; set; }
        public Guid? BeginFontID { get; set; }
        public Guid? EndFontID { get; set; }
        public int? BeginColor { get; set; }
        public int? EndColor { get; set; }
    }
}
