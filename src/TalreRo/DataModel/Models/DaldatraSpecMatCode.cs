/*
 * Maps one row of mnrspecmatcode, a named set of integer layout settings for many fields. Most
 * fields come in groups that share a prefix. The first set gives each field a Start and a Num,
 * plus a CommaDigit for the numeric ones, and all of these are non-nullable ints. A second set
 * pairs a nullable Order with a short Char string for each field. The two sets name fields
 * differently: the first uses Cnt and separate day, month and year groups for Expire and Product,
 * while the second uses Count, Expiry, Production and Serial.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrspecmatcode")]
    public class DaldatraSpecMatCode
    {
        public Guid ID { get; set; }
        public int Number { get; set; }
        [StringLength(512)] public string? Name { get; set; }
        /// <summary>
        /// CodeStart is text, unlike every other Start field, and it pairs with CodeLenght.
        /// </summary>
        [StringLength(512)] public string? CodeStart { get; set; }
        public int CodeLenght { get; set; }
        public int MatCodeStart { get; set; }
        public int MatCodeLenght { get; set; }
        /// <summary>
        /// CommaDigit exists only for Qty, Price, Total, Length, Width, Height and Cnt; Vendor,
        /// Class and Notes have just Start and Num.
        /// </summary>
        public int QtyStart { get; set; }
        public int QtyNum { get; set; }
        public int QtyCommaDigit { get; set; }
        public int PriceStart { get; set; }
        public int PriceNum { get; set; }
        public int PriceCommaDigit { get; set; }
        public int TotalStart { get; set; }
        public int TotalNum { get; set; }
        public int TotalCommaDigit { get; set; }
        public int VendorStart { get; set; }
        public int VendorNum { get; set; }
        public int ClassStart { get; set; }
        public int ClassNum { get; set; }
        public int NotesStart { get; set; }
        public int NotesNum { get; set; }
        public int LengthStart { get; set; }
        public int LengthNum { get; set; }
        public int LengthCommaDigit { get; set; }
        public int WidthStart { get; set; }
        public int WidthNum { get; set; }
        public int WidthCommaDigit { get; set; }
        public int HeightStart { get; set; }
        public int HeightNum { get; set; }
        public int HeightCommaDigit { get; set; }
        public int CntStart { get; set; }
        public int CntNum { get; set; }
        public int CntCommaDigit { get; set; }
        /// <summary>
        /// Dates are split into separate day, month and year Start/Num groups, six groups in all
        /// for Expire and Product.
        /// </summary>
        public int ExpireDayStart { get; set; }
        public int ExpireDayNum { get; set; }
        public int ExpireMonthStart { get; set; }
        public int ExpireMonthNum { get; set; }
        public int ExpireYearStart { get; set; }
        public int ExpireYearNum { get; set; }
        public int ProductDayStart { get; set; }
        public int ProductDayNum { get; set; }
        public int ProductMonthStart { get; set; }
        public int ProductMonthNum { get; set; }
        public int ProductYearStart { get; set; }
        public int ProductYearNum { get; set; }
        /// <summary>
        /// From here on every setting is nullable, so a row may leave any Order or Char unset.
        /// </summary>
        public int? Type { get; set; }
        public int? MatCodeOrder { get; set; }
        [StringLength(50)] public string? MatCodeChar { get; set; }
        public int? QtyOrder { get; set; }
        [StringLength(50)] public string? QtyChar { get; set; }
        public int? PriceOrder { get; set; }
        [StringLength(50)] public string? PriceChar { get; set; }
        public int? TotalOrder { get; set; }
        [StringLength(50)] public string? TotalChar { get; set; }
        public int? VendorOrder { get; set; }
        [StringLength(50)] public string? VendorChar { get; set; }
        public int? ClassOrder { get; set; }
        /// <summary>
        /// ClassChar and WidthChar carry no StringLength, unlike the other Char fields, which are
        /// capped at 50 characters.
        /// </summary>
        public string? ClassChar { get; set; }
        public int? NotesOrder { get; set; }
        [StringLength(50)] public string? NotesChar { get; set; }
        public int? LengthOrder { get; set; }
        [StringLength(50)] public string? LengthChar { get; set; }
        public int? WidthOrder { get; set; }
        public string? WidthChar { get; set; }
        public int? HeightOrder { get; set; }
        [StringLength(50)] public string? HeightChar { get; set; }
        public int? CountOrder { get; set; }
        [StringLength(50)] public string? CountChar { get; set; }
        public int? ExpiryOrder { get; set; }
        [StringLength(50)] public string? ExpiryChar { get; set; }
        public int? ProductionOrder { get; set; }
        [StringLength(50)] public string? ProductionChar { get; set; }
        /// <summary>
        /// Serial appears only in the Order/Char set, with no matching Start or Num fields.
        /// </summary>
        public int? SerialOrder { get; set; }
        [StringLength(50)] public string? SerialChar { get; set; }
    }
}
