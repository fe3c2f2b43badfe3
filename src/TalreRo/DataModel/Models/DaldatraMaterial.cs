/*
 * Describes one material row in table mnrmaterial. Around its code and names it holds five unit
 * slots with rates, five inline barcodes, descriptive text fields, sizes and quantities, and last
 * and average prices. It also holds a grid of forty prices, tax settings, flags and timestamps.
 * Child rows for stores, limits, offers, replacements, barcodes, price changes and collections
 * hang off navigation collections, and each child class shown points back to the material.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrmaterial")]
    public class DaldatraMaterial
    {
        /// <summary>
        /// Every string property in this class starts as an empty string, so none is null on a new
        /// instance.
        /// </summary>
        public Guid ID { get; set; }
        [StringLength(512)]
        public string Code { get; set; } = string.Empty;
        /// <summary>
        /// Non-nullable, so a new material starts with Number 0 and an empty ParentID.
        /// </summary>
        public int Number { get; set; }
        public Guid ParentID { get; set; }

        [StringLength(512)]
        public string Name { get; set; } = string.Empty;

        [StringLength(512)]
        public string LatinName { get; set; } = string.Empty;

        /// <summary>
        /// Unit1 has no rate field, while Unit2 to Unit5 each carry a rate and a fixed-rate flag.
        /// </summary>
        [StringLength(512)]
        public string Unit1 { get; set; } = string.Empty;

        [StringLength(512)]
        public string Unit2 { get; set; } = string.Empty;
        /// <summary>
        /// A double that defaults to 0 on a new instance, and this class does not check it against
        /// any other value.
        /// </summary>
        public double Unit2Rate { get; set; }
        public bool Rate2Fixed { get; set; }

        [StringLength(512)]
        public string Unit3 { get; set; } = string.Empty;
        public double Unit3Rate { get; set; }
        public bool Rate3Fixed { get; set; }

        [StringLength(512)]
        public string Unit4 { get; set; } = string.Empty;
        public double Unit4Rate { get; set; }
        public bool Rate4Fixed { get; set; }

        [StringLength(512)]
        public string Unit5 { get; set; } = string.Empty;
        public double Unit5Rate { get; set; }
        public bool Rate5Fixed { get; set; }
        /// <summary>
        /// DefUnit and DimUnit are plain ints, and this class does not check them against the unit
        /// slots.
        /// </summary>
        public int DefUnit { get; set; }
        public int Type { get; set; }
        public bool ExpireFlag { get; set; }
        public bool SnFlag { get; set; }
        /// <summary>
        /// These material-level limits are non-nullable, while each per-store DaldatraMatLimit row
        /// holds nullable limits of the same names.
        /// </summary>
        public double MaxLimit { get; set; }
        public double MinLimit { get; set; }
        public double OrderLimit { get; set; }

        /// <summary>
        /// Five barcode fields sit on the row itself, in addition to any rows in
        /// DaldatraMatBarcodes.
        /// </summary>
        [StringLength(512)]
        public string Barcode1 { get; set; } = string.Empty;

        [StringLength(512)]
        public string Barcode2 { get; set; } = string.Empty;

        [StringLength(512)]
        public string Barcode3 { get; set; } = string.Empty;

        [StringLength(512)]
        public string Barcode4 { get; set; } = string.Empty;

        [StringLength(512)]
        public string Barcode5 { get; set; } = string.Empty;

        [StringLength(512)]
        public string Color { get; set; } = string.Empty;

        [StringLength(512)]
        public string Status { get; set; } = string.Empty;

        [StringLength(512)]
        public string Brand { get; set; } = string.Empty;

        [StringLength(512)]
        public string Size { get; set; } = string.Empty;

        [StringLength(512)]
        public string Origin { get; set; } = string.Empty;

        [StringLength(512)]
        public string Company { get; set; } = string.Empty;

        [StringLength(512)]
        public string Shasseh { get; set; } = string.Empty;

        [StringLength(512)]
        public string Location { get; set; } = string.Empty;

        [StringLength(512)]
        public string Producer { get; set; } = string.Empty;

        [StringLength(512)]
        public string Distributor { get; set; } = string.Empty;

        [StringLength(512)]
        public string Provenance { get; set; } = string.Empty;

        [StringLength(512)]
        public string Quality { get; set; } = string.Empty;

        [StringLength(512)]
        public string Model { get; set; } = string.Empty;

        [StringLength(512)]
        public string Vendor { get; set; } = string.Empty;

        [StringLength(512)]
        public string Spec { get; set; } = string.Empty;
        /// <summary>
        /// All sizes and quantities are non-nullable doubles and start at 0.
        /// </summary>
        public double Length { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Weight { get; set; }
        public double Qty1 { get; set; }
        public double Qty2 { get; set; }
        public double Qty3 { get; set; }
        public double Qty4 { get; set; }
        public double Qty5 { get; set; }
        public Guid? CurrencyID { get; set; }
        public double CurrencyVal { get; set; }
        public double LastSellPrice { get; set; }
        /// <summary>
        /// The two last-price dates are non-nullable DateTime values, so a new instance holds
        /// DateTime.MinValue until a date is set.
        /// </summary>
        public DateTime LastSellPriceDate { get; set; }
        public double LastPurchasePrice { get; set; }
        public DateTime LastPurchasePriceDate { get; set; }
        public double AvgCostPrice { get; set; }
        /// <summary>
        /// The same eight price names repeat with suffixes 1 to 5, giving forty non-nullable
        /// doubles that each start at 0.
        /// </summary>
        public double Whole1 { get; set; }
        public double Retail1 { get; set; }
        public double Export1 { get; set; }
        public double Import1 { get; set; }
        public double Dealer1 { get; set; }
        public double General1 { get; set; }
        public double Vendor1 { get; set; }
        public double EndUser1 { get; set; }
        public double Whole2 { get; set; }
        public double Retail2 { get; set; }
        public double Export2 { get; set; }
        public double Import2 { get; set; }
        public double Dealer2 { get; set; }
        public double General2 { get; set; }
        public double Vendor2 { get; set; }
        public double EndUser2 { get; set; }
        public double Whole3 { get; set; }
        public double Retail3 { get; set; }
        public double Export3 { get; set; }
        public double Import3 { get; set; }
        public double Dealer3 { get; set; }
        public double General3 { get; set; }
        public double Vendor3 { get; set; }
        public double EndUser3 { get; set; }
        public double Whole4 { get; set; }
        public double Retail4 { get; set; }
        public double Export4 { get; set; }
        public double Import4 { get; set; }
        public double Dealer4 { get; set; }
        public double General4 { get; set; }
        public double Vendor4 { get; set; }
        public double EndUser4 { get; set; }
        public double Whole5 { get; set; }
        public double Retail5 { get; set; }
        public double Export5 { get; set; }
        public double Import5 { get; set; }
        public double Dealer5 { get; set; }
        public double General5 { get; set; }
        public double Vendor5 { get; set; }
        public double EndUser5 { get; set; }
        public int UseFlage { get; set; }
        /// <summary>
        /// VAT, Tax2 and Tax3 are three separate rates, each with its own optional classification
        /// ID further down.
        /// </summary>
        public double VAT { get; set; }
        public bool SnFlagIn { get; set; }
        public bool SnFlagOut { get; set; }
        public int DimUnit { get; set; }
        public bool CollectFlag { get; set; }
        public double TimePrep { get; set; }
        public double BonusQty { get; set; }
        public double BonusTo { get; set; }
        /// <summary>
        /// Non-nullable longs here, while DaldatraGrp stores fields of the same names as nullable
        /// longs.
        /// </summary>
        public long ExSMask1 { get; set; }
        public long ExSMask2 { get; set; }
        public bool CollectOneLevel { get; set; }
        /// <summary>
        /// Nullable, so a material may have no class.
        /// </summary>
        public Guid? ClassId { get; set; }
        public double? Criteria { get; set; }
        /// <summary>
        /// Nullable and never set by this class, so a new instance has no timestamps until code
        /// assigns them.
        /// </summary>
        public DateTime? CreatedAt { get; set; }
        public DateTime? UpdatedAt { get; set; }

        /// <summary>
        /// OldCode and NewCode are kept apart from Code, and this class does not keep them in step
        /// with it.
        /// </summary>
        [StringLength(512)]
        public string OldCode { get; set; } = string.Empty;

        [StringLength(512)]
        public string NewCode { get; set; } = string.Empty;
        public Guid? TaxClassificationId { get; set; }
        public Guid? Tax2ClassificationId { get; set; }

        public Guid? Tax3ClassificationId { get; set; }
        public double Tax2 { get; set; }
        public double Tax3 { get; set; }
        public bool OfferFlag { get; set; }

        /// <summary>
        /// Unlike the other collections, this one is nullable and not initialised, so it is null on
        /// a new instance and must be checked before use.
        /// </summary>
        public ICollection<DaldatraMatStore>? DaldatraMatStores { get; set; }
        /// <summary>
        /// These collections start as empty lists, so child rows can be added to a new material
        /// without a null check.
        /// </summary>
        public ICollection<DaldatraMatLimit> DaldatraMatLimits { get; set; } = new List<DaldatraMatLimit>();
        public ICollection<DaldatraMatOffer> DaldatraMatOffers { get; set; } = new List<DaldatraMatOffer>();
        public ICollection<DaldatraMatReplace> DaldatraMatReplaces { get; set; } = new List<DaldatraMatReplace>();
        public ICollection<DaldatraMatBarcode> DaldatraMatBarcodes { get; set; } = new List<DaldatraMatBarcode>();
        public ICollection<DaldatraMatPriceChange> DaldatraMatPriceChanges { get; set; } = new List<DaldatraMatPriceChange>();
        public ICollection<DaldatraMatCollect> DaldatraMatCollects { get; set; } = new List<DaldatraMatCollect>();
    }
}
