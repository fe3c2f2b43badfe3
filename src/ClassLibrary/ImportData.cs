/*
 * Defines settings and record shapes for import. ImportData holds the account, type, store and
 * other IDs an import uses, plus flags choosing which kinds of data to take. BillType, SettingData
 * and FileOptionsDTO carry bill-type defaults, store connection values and file formatting
 * options. Strings default to empty and lists to new instances, so readers need no null checks on
 * them.
 */
using System;
using System.Collections.Generic;
using VertexIntClassLibrary;

namespace ClassLibrary
{
    public class ImportData
    {
        public Guid ID { get; set; }
        public Guid BSellType { get; set; }
        public Guid BReSellType { get; set; }
        public Guid CustAcc { get; set; }
        public Guid DefaultStore { get; set; }
        public Guid CostjobID { get; set; }
        public Guid SellmanID { get; set; }
        public Guid UnKnownMatID { get; set; }
        public Guid UserID { get; set; }
        public Guid FinalAccID { get; set; }
        public Guid ActivityID { get; set; }
        public bool bSellBill { get; set; }
        public bool bReturnBill { get; set; }
        public bool bCustomers { get; set; }
        public DateTime DateStartSync { get; set; } = new DateTime(1980, 1, 1);
        public string UnKnownMtName { get; set; } = "";
        /// <summary>
        /// Starts as an empty list, never null, so callers can add StoreRec entries straight away.
        /// </summary>
        public List<StoreRec> DaldatraStore_List { get; set; } = new List<StoreRec>();
    }

    public class BillType
    {
        public Guid ID { get; set; }
        public int Number { get; set; }
        public Guid DefAccID { get; set; }
        public Guid DefExtraAccID { get; set; }
        public Guid DefDiscAccID { get; set; }
        public bool IsPosted { get; set; }
        public bool IsAutoEntry { get; set; }
    }

    public class SettingData
    {
        public string BaseDomain { get; set; } = "";
        public string Token { get; set; } = "";
        public string AuthorizationToken { get; set; } = "";
        public string StoreId { get; set; } = "";
        public int SeltevelMatRef { get; set; }
        public int VrtxMatRef { get; set; }
        public int MatPrice { get; set; }
        public int VrtxUPC { get; set; }
        public int VrtxModel { get; set; }
        public string VatType { get; set; } = "";
        public int SpecialPrice { get; set; }
        /// <summary>
        /// SpecialPriceDate has no initializer, so it stays DateTime.MinValue until set.
        /// </summary>
        public DateTime SpecialPriceDate { get; set; }
        public int Brand { get; set; }
    }

    public class FileOptionsDTO
    {
        public string firstP { get; set; } = "";
        public string endP { get; set; } = "";
        public int vatOnTotal { get; set; }
        public int priceFloat { get; set; }
        public int qtyFloat { get; set; }
        /// <summary>
        /// currency has no initializer, so it is Guid.Empty until set.
        /// </summary>
        public Guid currency { get; set; }
    }

    public class ImagesRec
    {
    }
}
