/*
 * Defines three currency shapes: a flat Currency record, a VrtxCurrency that keeps its
 * per-language names as VCurrItem children, and the VCurrItem itself, which points back through
 * ParentID and LangID. VertexIntServiceSql fills the flat Currency from the database, while
 * VrtxCurrency keeps most numbers nullable. Every constructor sets strings to empty, Guids to
 * Guid.Empty, numbers to zero and flags to false, so a new object has no null members.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace VertexIntClassLibrary
{
    /// <summary>
    /// On the export path, GetVrtxExportCurrency sets ID and CurrencyName, and GetCurrDetail
    /// overwrites the other text and rate fields; Number and DecimalPlace stay at zero.
    /// </summary>
    public class Currency
    {
        public Guid? ID { get; set; }
        public double Number { get; set; }
        public string Name { get; set; }
        public string CurrencyName { get; set; }
        public string LatinName { get; set; }
        public string Code { get; set; }
        public int? DecimalPlace { get; set; }
        public double CurrencyVal { get; set; }
        public double PartRate { get; set; }
        public string ISOCode { get; set; }
        public string PartName { get; set; }
        public string PartLatinName { get; set; }

        public Currency()
        {
            ID = Guid.Empty;
            Number = 0;
            Code = "";
            Name = "";
            LatinName = "";
            DecimalPlace = 0;
            CurrencyVal = 0;
            PartRate = 0;
            CurrencyName = "";
            ISOCode = "";
            PartName = "";
            PartLatinName = "";
        }
    }

    public class VrtxCurrency
    {
        public Guid ID { get; set; }
        public double? Number { get; set; }
        public string Code { get; set; }
        public string Symbole { get; set; }
        public int? DecimalPlace { get; set; }
        public double? CurrencyVal { get; set; }
        public double? PartRate { get; set; }
        public int? SortOrder { get; set; }
        public int? Status { get; set; }
        public bool? Check { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can add name entries without a null check.
        /// </summary>
        public List<VCurrItem> Items { get; set; }

        public VrtxCurrency()
        {
            ID = Guid.Empty;
            Number = 0;
            Code = "";
            Symbole = "";
            DecimalPlace = 0;
            CurrencyVal = 0;
            PartRate = 0;
            SortOrder = 0;
            Status = 0;
            Check = false;
            Items = new List<VCurrItem>();
        }
    }

    public class VCurrItem
    {
        public Guid? ID { get; set; }
        public Guid? ParentID { get; set; }
        public Guid? LangID { get; set; }
        public string Name { get; set; }
        public string PartName { get; set; }
        public VCurrItem()
        {
            ID = Guid.Empty;
            ParentID = Guid.Empty;
            LangID = Guid.Empty;
            Name = "";
            PartName = "";
        }
    }
}
