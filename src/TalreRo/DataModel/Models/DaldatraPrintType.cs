/*
 * Maps print layout records to mnrprinttype and their detail rows to mnrprinttypedetail. A
 * DaldatraPrintType holds layout-wide settings such as widths, digit counts and b-prefixed on/off
 * flags, and it owns a collection of detail rows. Each detail row carries a column and line
 * number, header text, width and four border flags. The detail's DaldatraPrintType reference is
 * the inverse end of that collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrprinttype")]
    public class DaldatraPrintType
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        [StringLength(512)] public string? Name { get; set; }
        public int? LineWidth { get; set; }
        public int? ColWidth { get; set; }
        public int? DigitPrice { get; set; }
        public int? DigitQty { get; set; }
        public int? Type { get; set; }
        /// <summary>
        /// The b-prefixed flags are nullable bools, so each has three states, and readers must
        /// decide how null counts, for example with ?? false.
        /// </summary>
        public bool? bPaintLine { get; set; }
        public bool? bDataOnly { get; set; }
        public bool? bHidePrice { get; set; }
        public int? EndSpace { get; set; }
        public bool? bHideColName { get; set; }
        public bool? bFastReport { get; set; }
        [StringLength(512)] public string? FRFileName { get; set; }
        public bool? bBeginInAll { get; set; }
        public bool? bSpaceBegin { get; set; }
        public bool? bMatNormal { get; set; }
        public bool? bMatService { get; set; }
        public bool? bCollectMat { get; set; }

        /// <summary>
        /// Starts as an empty list, so detail rows can be added to a new print type without a null
        /// check.
        /// </summary>
        public ICollection<DaldatraPrintTypeDetail> DaldatraPrintTypeDetails { get; set; } = new List<DaldatraPrintTypeDetail>();
    }

    [Table("mnrprinttypedetail")]
    public class DaldatraPrintTypeDetail
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }
        public Guid ParentID { get; set; }
        public int? ColNumber { get; set; }
        public int? LineNumber { get; set; }
        [StringLength(512)] public string? HeaderName { get; set; }
        public int? FldID { get; set; }
        public int? Align { get; set; }
        public int? IsPrint { get; set; }
        /// <summary>
        /// Width is a double here, while the parent's LineWidth and ColWidth are ints.
        /// </summary>
        public double? Width { get; set; }
        public int? CellType { get; set; }
        /// <summary>
        /// Each border side is its own nullable flag, so a detail row can set any mix of the four
        /// or leave them null.
        /// </summary>
        public bool? BrTop { get; set; }
        public bool? BrRight { get; set; }
        public bool? BrLeft { get; set; }
        public bool? BrBottom { get; set; }

        public DaldatraPrintType? DaldatraPrintType { get; set; }
    }
}
