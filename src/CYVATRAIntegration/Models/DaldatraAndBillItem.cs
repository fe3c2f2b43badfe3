/*
 * Binds the daldatraAndBillItem table to a class of nullable auto-properties with no behavior,
 * shaped almost exactly like DaldatraBillItem.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ClassLibrary.GlobalModels;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraAndBillItem")]
    public class DaldatraAndBillItem : Daldatra
    {
        /// <summary>
        /// daldatraBillID is a plain nullable Guid with no navigation property or attribute, so
        /// matching it to another row is left to the code that reads these objects.
        /// </summary>
        public Guid? daldatraBillID { get; set; }
        public int? Number { get; set; }
        public Guid? MatID { get; set; }
        public Guid? StoreID { get; set; }
        public Guid? CostJobID { get; set; }
        /// <summary>
        /// Qty1 to Qty5 and Bonus1 to Bonus5 are parallel numbered doubles, and each may be null
        /// independently of the others.
        /// </summary>
        public double? Qty1 { get; set; }
        public double? Qty2 { get; set; }
        public double? Qty3 { get; set; }
        public double? Qty4 { get; set; }
        public double? Qty5 { get; set; }
        public int? Unit { get; set; }
        public double? Price { get; set; }
        public double? Disc { get; set; }
        public double? Extra { get; set; }
        public double? Bonus1 { get; set; }
        public double? Bonus2 { get; set; }
        public double? Bonus3 { get; set; }
        public double? Bonus4 { get; set; }
        public double? Bonus5 { get; set; }
        public double? CostItem { get; set; }
        public string Notes { get; set; }
        public double? Length { get; set; }
        public double? Width { get; set; }
        public double? Height { get; set; }
        public DateTime? ExpireDate { get; set; }
        public DateTime? ProductDate { get; set; }
        public Guid? SalesmanID { get; set; }
        public string Vendor { get; set; }
        public double? VAT { get; set; }
        public double? VATRatio { get; set; }
        public string Class { get; set; }
        public double? Cnt { get; set; }
        public int? RelNum { get; set; }
        /// <summary>
        /// Flag is what this class has that DaldatraBillItem lacks; that class instead adds Status,
        /// ProvideDate, Disc1, Disc2, OfferID and LinkID, and neither has UpdatedAt.
        /// </summary>
        public int? Flag { get; set; }
    }
}
