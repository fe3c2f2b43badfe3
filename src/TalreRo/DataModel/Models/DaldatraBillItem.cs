/*
 * Maps table mnrbillitem: one line of a DaldatraBill, reached through Parent. It names a MatId,
 * store and cost job and holds quantities in five unit slots with a Unit selector. It also holds
 * price, discount, extra, five bonuses, dimensions, dates, VAT and two further tax amounts with
 * ratios. Most numbers are required doubles that default to 0, while Disc1, Disc2, Cnt and the
 * Tax2 and Tax3 pairs are nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrbillitem")]

    public class DaldatraBillItem
    {
        public Guid ID { get; set; }
        /// <summary>
        /// A required Guid, so a new line holds Guid.Empty until it is set.
        /// </summary>
        public Guid daldatraBillID { get; set; }


        public int? Number { get; set; }


        public Guid MatId { get; set; }


        public Guid StoreID { get; set; }


        public Guid CostJobID { get; set; }


        /// <summary>
        /// الوحدة الاساسية
        /// </summary>

        public double Qty1 { get; set; }


        /// <summary>
        /// الوحدة الثانية
        /// </summary>

        public double Qty2 { get; set; }


        /// <summary>
        /// الوحدة الثالثة
        /// </summary>

        public double Qty3 { get; set; }


        /// <summary>
        /// الوحدة الرابعة
        /// </summary>

        public double Qty4 { get; set; }


        /// <summary>
        /// الوحدة الخامسة
        /// </summary>

        public double Qty5 { get; set; }


        /// <summary>
        /// الوحدة
        /// </summary>

        public int Unit { get; set; }


        /// <summary>
        /// Price is stored per line; this class computes no line total from it and the quantities.
        /// </summary>
        public double Price { get; set; }


        /// <summary>
        /// Disc and Extra are required and default to 0, unlike the nullable Disc1 and Disc2
        /// further down.
        /// </summary>
        public double Disc { get; set; }


        public double Extra { get; set; }


        /// <summary>
        /// Bonus1 to Bonus5 share the 1 to 5 suffixes of Qty1 to Qty5, and each defaults to 0.
        /// </summary>
        public double Bonus1 { get; set; }


        public double Bonus2 { get; set; }


        public double Bonus3 { get; set; }


        public double Bonus4 { get; set; }


        public double Bonus5 { get; set; }


        /// <summary>
        /// CostItem is a stored value; nothing in this class derives it.
        /// </summary>
        public double CostItem { get; set; }


        [StringLength(1000)]
        public string? Notes { get; set; }


        /// <summary>
        /// Length, Width and Height are required, so an item without dimensions stores zeros, not
        /// nulls.
        /// </summary>
        public double Length { get; set; }


        public double Width { get; set; }


        public double Height { get; set; }


        public DateTime? ExpireDate { get; set; }


        public DateTime? ProductDate { get; set; }


        public Guid? SalesmanID { get; set; }


        [StringLength(512)]
        public string? Vendor { get; set; }
        /// <summary>
        /// VAT and VATRatio are both stored; this class derives neither from the other, so the
        /// caller sets both.
        /// </summary>
        public double VAT { get; set; }


        public double VATRatio { get; set; }


        [StringLength(512)]
        public string? Class { get; set; }

        public double? Cnt { get; set; }


        public int? RelNum { get; set; }


        public int? Status { get; set; }


        public DateTime? ProvideDate { get; set; }
        public double? Disc1 { get; set; }


        public double? Disc2 { get; set; }


        public Guid? OfferId { get; set; }


        /// <summary>
        /// القيد المرتبط بها 
        /// </summary>

        public Guid? LinkID { get; set; }


        /// <summary>
        /// Tax2 with Tax2Ratio and Tax3 with Tax3Ratio are nullable pairs, so a line can leave them
        /// null while the required VAT stays 0.
        /// </summary>
        public double? Tax2 { get; set; } 

        public double? Tax2Ratio { get; set; }
        public double? Tax3 { get; set; }
        public double? Tax3Ratio { get; set; }
        public DaldatraBill? Parent { get; set; }

    }
}
