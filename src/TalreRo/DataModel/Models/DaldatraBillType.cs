/*
 * Describes one bill type as a flat record mapped to the mnrbilltype table. It holds an identity,
 * display names, a block of boolean switches, a block of integer Fld settings, default Guid
 * references, and SMS and WhatsApp message options. The class has no logic of its own: every
 * member is a plain auto-property, so any rule about how the switches and settings combine lives
 * in the code that reads them. Non-nullable strings start as string.Empty and non-nullable Guids
 * default to Guid.Empty, so only the string? properties can be null on a new instance.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    /// <summary>
    /// The table name is fixed by this attribute, so renaming the class does not change the table
    /// it maps to.
    /// </summary>
    [Table("mnrbilltype")]
    public class DaldatraBillType
    {
        /// <summary>
        /// ID is a non-nullable Guid, so an instance created without setting it carries Guid.Empty.
        /// </summary>
        public Guid ID { get; set; }
        /// <summary>
        /// Number and Type are plain ints that default to 0, and nothing here ties Type to a fixed
        /// set of values.
        /// </summary>
        public int Number { get; set; }
        public int Type { get; set; }

        /// <summary>
        /// Code, Name and LatinName are each capped at 512 characters and start as string.Empty, so
        /// they are never null on a new instance.
        /// </summary>
        [StringLength(512)]
        public string Code { get; set; } = string.Empty;

        [StringLength(512)]
        public string Name { get; set; } = string.Empty;

        [StringLength(512)]
        public string LatinName { get; set; } = string.Empty;

        /// <summary>
        /// bInOut is an int rather than a bool, so it can hold more than two values, and the class
        /// sets no range for it.
        /// </summary>
        public int bInOut { get; set; }
        public int DefPayType { get; set; }
        /// <summary>
        /// Color1 and Color2 are ints with no range limit set here.
        /// </summary>
        public int Color1 { get; set; }
        public int Color2 { get; set; }
        /// <summary>
        /// Each bool switch in this class defaults to false, so every switch is off on a new
        /// instance until it is set.
        /// </summary>
        public bool bAffectCostPrice { get; set; }
        public bool bDiscAffectCost { get; set; }
        public bool bExtraAffectCost { get; set; }
        public bool bAffectProfit { get; set; }
        public bool bDiscAffectProfit { get; set; }
        public bool bExtraAffectProfit { get; set; }
        public bool bAffectLastPrice { get; set; }
        public bool bAffectCustPrice { get; set; }
        public bool bNoEntry { get; set; }
        public bool bAutoEntry { get; set; }
        public bool bAutoEntryPost { get; set; }
        public bool bContInv { get; set; }
        public bool bNoPost { get; set; }
        public bool bAutoPost { get; set; }
        public bool bShortEntry { get; set; }
        public bool bNoCostFld { get; set; }
        public bool bNoAccFld { get; set; }
        public bool bNoStoreFld { get; set; }
        public bool bNoSellManFld { get; set; }
        public bool bNoBranchFld { get; set; }
        public bool bBarcodeFld { get; set; }
        /// <summary>
        /// The Fld-prefixed int settings default to 0, and the class places no limit on their
        /// range.
        /// </summary>
        public int FldMat { get; set; }
        public int FldBarCode { get; set; }
        public int FldNotes { get; set; }
        public int FldPrice { get; set; }
        public int FldTotalPrice { get; set; }
        public int FldStore { get; set; }
        public int FldCost { get; set; }
        public int FldDiscValue { get; set; }
        public int FldExtraValue { get; set; }
        public int FldDiscRatio { get; set; }
        public int FldExtraRatio { get; set; }
        public int FldQty { get; set; }
        public int FldQty2 { get; set; }
        public int FldQty3 { get; set; }
        public int FldQty4 { get; set; }
        public int FldQty5 { get; set; }
        public int FldUnit { get; set; }
        public int FldBonus1 { get; set; }
        public int FldBonus2 { get; set; }
        public int FldBonus3 { get; set; }
        public int FldBonus4 { get; set; }
        public int FldBonus5 { get; set; }
        public int FldProdDate { get; set; }
        public int FldExpireDate { get; set; }
        public int FldSellMan { get; set; }
        public int FldCostItem { get; set; }
        public int FldLength { get; set; }
        public int FldWidth { get; set; }
        public int FldHigh { get; set; }
        /// <summary>
        /// The Def-prefixed Guid references are non-nullable, so "no default" can only be stored as
        /// Guid.Empty, not as null.
        /// </summary>
        public Guid DefMatAccID { get; set; }
        public Guid DefAccID { get; set; }
        public Guid DefDiscAccID { get; set; }
        public Guid DefExtraAccID { get; set; }
        public Guid DefCostAccID { get; set; }
        public Guid DefStoreAccID { get; set; }
        public Guid DefBonusAccID { get; set; }
        public Guid DefBonusContraAccID { get; set; }
        /// <summary>
        /// DefPriceType, DefCostPriceType and DefBonusPriceType are ints defaulting to 0.
        /// </summary>
        public int DefPriceType { get; set; }
        public int DefCostPriceType { get; set; }
        public int DefBonusPriceType { get; set; }
        public Guid DefStoreID { get; set; }
        public Guid DefCostJobID { get; set; }
        public Guid DefSellManID { get; set; }
        public Guid DefBranchID { get; set; }
        /// <summary>
        /// bVAT, DefVATAccID and FldVAT form a bool, Guid and int set that the Tax2 and Tax3
        /// properties further down repeat.
        /// </summary>
        public bool bVAT { get; set; }
        public Guid DefVATAccID { get; set; }
        public int FldClass { get; set; }
        public int FldVAT { get; set; }
        public int FldVendor { get; set; }
        public Guid TransID { get; set; }
        /// <summary>
        /// bPayTerm sits with TermType and TermCnt, two ints that default to 0.
        /// </summary>
        public bool bPayTerm { get; set; }
        public int TermType { get; set; }
        public int TermCnt { get; set; }

        /// <summary>
        /// MenuName and MenuLatinName are nullable, unlike Name and LatinName, and use the same
        /// 512-character cap.
        /// </summary>
        [StringLength(512)]
        public string? MenuName { get; set; }

        [StringLength(512)]
        public string? MenuLatinName { get; set; }

        public bool bUseSMS { get; set; }
        public bool bCash { get; set; }
        public bool bForceCostJob { get; set; }
        public bool bForceSalesman { get; set; }
        public int FldCnt { get; set; }

        /// <summary>
        /// The SMS message texts allow 256 characters, half the cap of the name fields, and may be
        /// null.
        /// </summary>
        [StringLength(256)]
        public string? smsMsg { get; set; }

        [StringLength(256)]
        public string? smsLatinMsg { get; set; }

        /// <summary>
        /// bsmsAdd, bsmsUpdate and bsmsDelete are three independent switches, so any combination of
        /// them can be on at once.
        /// </summary>
        public bool bsmsAdd { get; set; }
        public bool bsmsUpdate { get; set; }
        public bool bsmsDelete { get; set; }
        public Guid DefCurID { get; set; }
        public bool bCostJobToCust { get; set; }
        public bool bCostJobToItem { get; set; }
        public bool bTotalQtyFld { get; set; }
        /// <summary>
        /// CFldMask is a long of 64 bits, unlike the int Fld settings around it.
        /// </summary>
        public long CFldMask { get; set; }
        public bool bUseInsurance { get; set; }
        public bool bTTC { get; set; }
        public int FldStatus { get; set; }
        public bool bNoPayTypeFld { get; set; }
        public int FldProvideDate { get; set; }
        public bool bExtraVAT { get; set; }
        public bool bDiscVAT { get; set; }
        public bool bUseCheck { get; set; }
        public int FldDisc1Value { get; set; }
        public int FldDisc2Value { get; set; }
        public bool bForceCustomer { get; set; }
        public int FldNetPrice { get; set; }

        /// <summary>
        /// Prefix is optional and capped at 256 characters.
        /// </summary>
        [StringLength(256)]
        public string? Prefix { get; set; }

        /// <summary>
        /// FldTax2 and FldTax3, bTax2 and bTax3, and DefTax2AccID and DefTax3AccID follow the same
        /// int, bool and Guid pattern as FldVAT, bVAT and DefVATAccID.
        /// </summary>
        public int FldTax2 { get; set; }
        public int FldTax3 { get; set; }
        public bool bTax2 { get; set; }
        public bool bTax3 { get; set; }
        public Guid DefTax2AccID { get; set; }
        public Guid DefTax3AccID { get; set; }
        public bool bUseWhatsApp { get; set; }

        /// <summary>
        /// MaxLength is used here instead of StringLength; for a string, both limit data-annotation
        /// validation to 256 characters.
        /// </summary>
        [MaxLength(256)]
        public string? WhatsAppMsg { get; set; }

        [MaxLength(256)]
        public string? WhatsAppLatinMsg { get; set; }

        /// <summary>
        /// The WhatsApp add, update and delete switches mirror bsmsAdd, bsmsUpdate and bsmsDelete,
        /// while bWhatsAppDoc has no SMS counterpart.
        /// </summary>
        public bool bWhatsAppAdd { get; set; }
        public bool bWhatsAppUpdate { get; set; }
        public bool bWhatsAppDelete { get; set; }
        public bool bWhatsAppDoc { get; set; }
    }
}
