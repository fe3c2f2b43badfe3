/*
 * Plain data carriers with public get/set properties and parameterless constructors that put a
 * non-null default into almost every property: Guid.Empty for identifiers, 0 for numbers, "" for
 * text, 1 January 1980 for dates, and new empty lists for collections. The types nest rather than
 * call each other. ElbeviaBill holds BillItemRec and EntryItem lists, GroupRec holds MaterialRec,
 * which holds ImageRec and DaldatraMatStoreRec lists, StoreRec holds StoreItemRec, VrtxCategoryRec
 * holds ItemsRec, and Storetemp and temp wrap a single Data list. No type has methods, shared
 * state or a required call order.
 */
using System;
using System.Collections.Generic;

namespace VertexIntClassLibrary
{
    /// <summary>
    /// A bill header together with its lines and its extra/discount entries. After construction no
    /// property is null, so code reading a fresh instance never needs a HasValue check. An "unset"
    /// identifier must be tested against Guid.Empty, because a nullable Guid holding Guid.Empty
    /// still reports HasValue as true.
    /// </summary>
    public class ElbeviaBill
    {
        /// <summary>
        /// ID and BillTypeID are non-nullable Guids, unlike the other identifiers here, so null can
        /// never be stored in them and Guid.Empty is the only empty state.
        /// </summary>
        public Guid ID { get; set; }
        /// <summary>
        /// Number is a double here, a long on BillItemRec and an int on EntryItem, so copying a
        /// number between these types needs an explicit conversion.
        /// </summary>
        public double? Number { get; set; }
        public Guid BillTypeID { get; set; }
        public string BillTypeName { get; set; }
        public DateTime? Date { get; set; }
        public Guid? CurrencyID { get; set; }
        public double? CurrencyVal { get; set; }
        public Guid? AccCustID { get; set; }
        public Guid? CustID { get; set; }
        public Guid? AccID { get; set; }
        public Guid? StoreID { get; set; }
        public Guid? CostJobID { get; set; }
        public Guid? SalesmanID { get; set; }
        /// <summary>
        /// PayType and IsPosted are plain ints that cannot be null, while Status and ParentType are
        /// nullable; all four start at 0.
        /// </summary>
        public int PayType { get; set; }
        public double? TotalItem { get; set; }
        public double? Total { get; set; }
        public int IsPosted { get; set; }
        public string Notes { get; set; }
        public Guid? UserID { get; set; }
        public int? ParentType { get; set; }
        public string AccCustName { get; set; }
        public double? TotalExtra { get; set; }
        public double? TotalDisc { get; set; }
        public double? ItemsExtra { get; set; }
        public double? ItemsDisc { get; set; }
        public double? Profits { get; set; }
        public int? Status { get; set; }
        public Guid? BranchID { get; set; }
        public string Vendor { get; set; }
        public double? VAT { get; set; }
        public DateTime? TimeIn { get; set; }
        public double? TotalPaid { get; set; }
        public string Class { get; set; }
        public string str1 { get; set; }
        public string str2 { get; set; }
        public string str3 { get; set; }
        public string str4 { get; set; }
        public string str5 { get; set; }
        public string str6 { get; set; }
        public DateTime? Date1 { get; set; }
        public DateTime? Date2 { get; set; }
        public DateTime? Date3 { get; set; }
        public Guid? InsuranceID { get; set; }
        public string InsurCardNum { get; set; }
        public DateTime? InsurExpDate { get; set; }
        public double? InsurRate { get; set; }
        public double? InsurMaxVal { get; set; }
        public string InsurClass { get; set; }
        public string InsurNetwork { get; set; }
        public string InsurNotes { get; set; }
        public Guid? DefExtraAccID { get; set; }
        public Guid? DefDiscAccID { get; set; }
        public int? EBillType { get; set; }
        /// <summary>
        /// Bill lines; the constructor creates an empty list, so callers can Add without a null
        /// check unless a null is assigned later through the public setter.
        /// </summary>
        public List<BillItemRec> BillItemList { get; set; }
        /// <summary>
        /// Holds EntryItem rows alongside the bill lines; starts empty in the constructor, like
        /// BillItemList.
        /// </summary>
        public List<EntryItem> ExtraDiscList { get; set; }

        /// <summary>
        /// Fills every property with a non-null default. Numeric fields start at 0, text at "", and
        /// both list properties get new empty lists.
        /// </summary>
        public ElbeviaBill()
        {
            ID = System.Guid.Empty;
            Number = 0;
            BillTypeID = System.Guid.Empty;
            BillTypeName = "";
            // Each DateTime? property on the bill (Date, TimeIn, Date1 to Date3 and InsurExpDate)
            // starts at 1980-01-01 instead of null, so an untouched date reads as that fixed day
            // rather than as missing.
            Date = new DateTime(1980, 1, 1);
            CurrencyID = System.Guid.Empty;
            CurrencyVal = 0;
            AccCustID = System.Guid.Empty;
            CustID = System.Guid.Empty;
            AccID = System.Guid.Empty;
            StoreID = System.Guid.Empty;
            CostJobID = System.Guid.Empty;
            SalesmanID = System.Guid.Empty;
            PayType = 0;
            TotalItem = 0;
            Total = 0;
            IsPosted = 0;
            Notes = "";
            UserID = System.Guid.Empty;
            ParentType = 0;
            AccCustName = "";
            TotalExtra = 0;
            TotalDisc = 0;
            ItemsExtra = 0;
            ItemsDisc = 0;
            Profits = 0;
            Status = 0;
            Vendor = "";
            VAT = 0;
            TimeIn = new DateTime(1980, 1, 1);
            BranchID = System.Guid.Empty;
            TotalPaid = 0;
            Class = "";
            str1 = "";
            str2 = "";
            str3 = "";
            str4 = "";
            str5 = "";
            str6 = "";
            Date1 = new DateTime(1980, 1, 1);
            Date2 = new DateTime(1980, 1, 1);
            Date3 = new DateTime(1980, 1, 1);
            InsuranceID = System.Guid.Empty;
            InsurCardNum = "";
            InsurExpDate = new DateTime(1980, 1, 1);
            InsurRate = 0;
            InsurMaxVal = 0;
            InsurClass = "";
            InsurNetwork = "";
            InsurNotes = "";
            DefExtraAccID = System.Guid.Empty;
            DefDiscAccID = System.Guid.Empty;
            // Each new bill gets its own list instances; two bills never share a line list unless
            // a caller assigns the same list to both.
            BillItemList = new List<BillItemRec>();
            ExtraDiscList = new List<EntryItem>();
            EBillType = 0;
        }
    }

    /// <summary>
    /// One line of a bill. Every property is nullable, yet the constructor gives each one a
    /// non-null default, so nulls appear only if assigned afterwards.
    /// </summary>
    public class BillItemRec
    {
        public Guid? ID { get; set; }
        /// <summary>
        /// Uses Guid.Empty as its default like every other identifier here; nothing in this type
        /// ties it to an ElbeviaBill instance.
        /// </summary>
        public Guid? daldatraBillID { get; set; }
        public Guid? CurrencyID { get; set; }
        public double? CurrencyVal { get; set; }
        /// <summary>
        /// A long, so line numbers can reach values beyond the int range used by EntryItem.Number.
        /// </summary>
        public long? Number { get; set; }
        public Guid? MatID { get; set; }
        public Guid? StoreID { get; set; }
        public Guid? CostJobID { get; set; }
        /// <summary>
        /// Qty1 to Qty5 and Bonus1 to Bonus5 are five parallel numeric slots, each starting at 0.
        /// </summary>
        public double? Qty1 { get; set; }
        public double? Qty2 { get; set; }
        public double? Qty3 { get; set; }
        public double? Qty4 { get; set; }
        public double? Qty5 { get; set; }
        public double? BillQty { get; set; }
        public int? Unit { get; set; }
        public double? Price { get; set; }
        public string Notes { get; set; }
        public double? Length { get; set; }
        public double? Width { get; set; }
        public double? Height { get; set; }
        public Guid? SalesmanID { get; set; }
        public double? Disc { get; set; }
        public double? Extra { get; set; }
        public double? Bonus1 { get; set; }
        public double? Bonus2 { get; set; }
        public double? Bonus3 { get; set; }
        public double? Bonus4 { get; set; }
        public double? Bonus5 { get; set; }
        public double? CostItem { get; set; }
        public string Vendor { get; set; }
        public double? VAT { get; set; }
        public double? VATRatio { get; set; }
        public string Class { get; set; }
        public double? Cnt { get; set; }
        public int? RelNum { get; set; }
        public int? Status { get; set; }
        public DateTime? ExpireDate { get; set; }
        public DateTime? ProductDate { get; set; }
        public DateTime? ProvideDate { get; set; }

        /// <summary>
        /// Same defaulting pattern as the bill constructor: 0 for every quantity, price, discount
        /// and VAT field, and 1980-01-01 for the three date properties.
        /// </summary>
        public BillItemRec()
        {
            ID = System.Guid.Empty;
            Number = 0;
            daldatraBillID = System.Guid.Empty;
            CurrencyID = System.Guid.Empty;
            CurrencyVal = 0;
            MatID = System.Guid.Empty;
            StoreID = System.Guid.Empty;
            CostJobID = System.Guid.Empty;
            Qty1 = 0;
            Qty2 = 0;
            Qty3 = 0;
            Qty4 = 0;
            Qty5 = 0;
            BillQty = 0;
            Unit = 0;
            Price = 0;
            Notes = "";
            Length = 0;
            Width = 0;
            Height = 0;
            SalesmanID = System.Guid.Empty;
            Disc = 0;
            Extra = 0;
            Bonus1 = 0;
            Bonus2 = 0;
            Bonus3 = 0;
            Bonus4 = 0;
            Bonus5 = 0;
            CostItem = 0;
            Vendor = "";
            VAT = 0;
            VATRatio = 0;
            Class = "";
            Cnt = 0;
            RelNum = 0;
            Status = 0;
            // ExpireDate, ProductDate and ProvideDate all start at 1980-01-01, so a date
            // comparison on a fresh line sees that day, not null.
            ExpireDate = new DateTime(1980, 1, 1);
            ProductDate = new DateTime(1980, 1, 1);
            ProvideDate = new DateTime(1980, 1, 1);
        }
    }

    /// <summary>
    /// An entry header. Date is a string here, not a DateTime, and starts as "", so any date
    /// parsing is left to whoever reads it.
    /// </summary>
    public class EntryRec
    {
        public Guid? ID { get; set; }
        public double? Number { get; set; }
        public string Notes { get; set; }
        public Guid? CurrencyID { get; set; }
        public double? CurrencyVal { get; set; }
        public Guid? EntryTypeID { get; set; }
        public Guid? ParentID { get; set; }
        public int? ParentType { get; set; }
        public double? ParentNumber { get; set; }
        /// <summary>
        /// Because Date is text, an empty string is its default, unlike the bill, whose dates
        /// default to 1980-01-01.
        /// </summary>
        public string Date { get; set; }
        public int? State { get; set; }
        public int? IsPosted { get; set; }

        /// <summary>
        /// Sets every property; ParentType, State and IsPosted start at 0 and every Guid at
        /// Guid.Empty.
        /// </summary>
        public EntryRec()
        {
            ID = System.Guid.Empty;
            Number = 0;
            Notes = "";
            CurrencyID = System.Guid.Empty;
            CurrencyVal = 0;
            EntryTypeID = System.Guid.Empty;
            ParentID = System.Guid.Empty;
            ParentType = 0;
            ParentNumber = 0;
            Date = "";
            State = 0;
            IsPosted = 0;
        }
    }

    /// <summary>
    /// One debit/credit row. It is the element type of ElbeviaBill.ExtraDiscList as well as a
    /// standalone record.
    /// </summary>
    public class EntryItem
    {
        /// <summary>
        /// ID is a non-nullable Guid, while every other identifier in this type is nullable.
        /// </summary>
        public Guid ID { get; set; }
        public int? Number { get; set; }
        public Guid? daldatraEntryID { get; set; }
        public string Date { get; set; }
        public Guid? AccID { get; set; }
        /// <summary>
        /// Debit and Credit both start at 0; nothing here stops both from being set on the same
        /// row.
        /// </summary>
        public double? Debit { get; set; }
        public double? Credit { get; set; }
        public Guid? CurrencyID { get; set; }
        public double? CurrencyVal { get; set; }
        public string Notes { get; set; }
        public Guid? SalesmanID { get; set; }
        public Guid? CostJobID { get; set; }
        public Guid? ContraAccID { get; set; }

        public EntryItem()
        {
            ID = System.Guid.Empty;
            Number = 0;
            daldatraEntryID = System.Guid.Empty;
            Date = "";
            AccID = System.Guid.Empty;
            Debit = 0;
            Credit = 0;
            CurrencyID = System.Guid.Empty;
            CurrencyVal = 0;
            Notes = "";
            SalesmanID = System.Guid.Empty;
            CostJobID = System.Guid.Empty;
            ContraAccID = System.Guid.Empty;
        }
    }

    /// <summary>
    /// Groups a set of boolean flags with a store, a group name and two lists. Every flag starts
    /// false and Type starts 0.
    /// </summary>
    public class ExportData
    {
        public Guid? ID { get; set; }
        public Guid? StoreID { get; set; }
        public string StoreName { get; set; }
        public string GroupName { get; set; }
        /// <summary>
        /// Each flag is a nullable bool set to false, so a reader testing "== true" and one testing
        /// ".Value" get the same result on a fresh instance.
        /// </summary>
        public bool? bNew { get; set; }
        public bool? bUpdate { get; set; }
        public bool? bGrpMat { get; set; }
        public bool? bEmptyMat { get; set; }
        public bool? bConsumMat { get; set; }
        public bool? bExpImage { get; set; }
        public bool? bNewGrp { get; set; }
        public bool? bNewBranchGrpExp { get; set; }
        public bool? bExpQty { get; set; }
        public bool? bMaintainMatReBal { get; set; }
        public int? Type { get; set; }
        /// <summary>
        /// Holds Currency items; the list starts empty.
        /// </summary>
        public List<Currency> DaldatraCurr_List { get; set; }
        /// <summary>
        /// Holds StoreRec items, each of which carries its own ItemList.
        /// </summary>
        public List<StoreRec> DaldatraStore_List { get; set; }

        public ExportData()
        {
            ID = System.Guid.Empty;
            StoreID = System.Guid.Empty;
            StoreName = "";
            GroupName = "";
            bNew = false;
            bUpdate = false;
            bGrpMat = false;
            bEmptyMat = false;
            bConsumMat = false;
            bExpImage = false;
            bNewGrp = false;
            bNewBranchGrpExp = false;
            bExpQty = false;
            bMaintainMatReBal = false;
            Type = 0;
            DaldatraCurr_List = new List<Currency>();
            DaldatraStore_List = new List<StoreRec>();
        }
    }

    /// <summary>
    /// Two text fields, both starting as "".
    /// </summary>
    public class Language
    {
        public string Type { get; set; }
        public string Code { get; set; }

        public Language()
        {
            Type = "";
            Code = "";
        }
    }

    /// <summary>
    /// A group that owns a MaterialRec list. ID is non-nullable, and ParentID starts as Guid.Empty
    /// rather than null.
    /// </summary>
    public class GroupRec
    {
        public Guid ID { get; set; }
        public Guid? ParentID { get; set; }
        public double? Number { get; set; }
        public string Name { get; set; }
        public string CategoryName { get; set; }
        public string LatinName { get; set; }
        public string Code { get; set; }
        public int? Type { get; set; }
        public string VertexName { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Starts empty; each MaterialRec added here brings its own ImageList and ListStore.
        /// </summary>
        public List<MaterialRec> Mat_List { get; set; }

        public GroupRec()
        {
            ID = System.Guid.Empty;
            ParentID = System.Guid.Empty;
            Number = 0;
            Name = "";
            CategoryName = "";
            LatinName = "";
            Code = "";
            VertexName = "";
            Type = 0;
            Notes = "";
            Mat_List = new List<MaterialRec>();
        }
    }

    /// <summary>
    /// Name and Description keyed by ParentID and LangID, all starting empty or as Guid.Empty.
    /// </summary>
    public class Item
    {
        public Guid? ID { get; set; }
        public Guid? ParentID { get; set; }
        public Guid? LangID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        public Item()
        {
            ID = System.Guid.Empty;
            ParentID = System.Guid.Empty;
            LangID = System.Guid.Empty;
            Name = "";
            Description = "";
        }
    }

    /// <summary>
    /// Same shape as Item with an added PartName but no ID property. It is the element type of
    /// VrtxCategoryRec.Items.
    /// </summary>
    public class ItemsRec
    {
        public Guid? ParentID { get; set; }
        public Guid? LangID { get; set; }
        public string Name { get; set; }
        public string PartName { get; set; }
        public string Description { get; set; }

        public ItemsRec()
        {
            ParentID = System.Guid.Empty;
            LangID = System.Guid.Empty;
            Name = "";
            PartName = "";
            Description = "";
        }
    }

    /// <summary>
    /// A quantity tied to a StoreID and StoreName; Qty starts at 0. It is the element type of
    /// MaterialRec.ListStore.
    /// </summary>
    public class DaldatraMatStoreRec
    {
        public Guid? ID { get; set; }
        public Guid? StoreID { get; set; }
        public string StoreName { get; set; }
        public double? Qty { get; set; }

        public DaldatraMatStoreRec()
        {
            ID = System.Guid.Empty;
            StoreID = System.Guid.Empty;
            StoreName = "";
            Qty = 0;
        }
    }

    /// <summary>
    /// A material record with its images and per-store quantities. Every scalar property gets a
    /// non-null default and both lists start empty.
    /// </summary>
    public class MaterialRec
    {
        public Guid? ID { get; set; }
        public Guid? ParentID { get; set; }
        public Guid? VatClassID { get; set; }
        public Guid? StockStatusID { get; set; }
        public string Name { get; set; }
        public string LatinName { get; set; }
        public string Code { get; set; }
        public double? Number { get; set; }
        /// <summary>
        /// DaldatraMatRef and VrtxRef are text properties that start as "".
        /// </summary>
        public string DaldatraMatRef { get; set; }
        public string VrtxRef { get; set; }
        public string Brand { get; set; }
        public string Model { get; set; }
        public Guid? ManufactID { get; set; }
        public double? SpecialPrice { get; set; }
        /// <summary>
        /// DefUnit is an int, while Unit2Rate to Unit5Rate and Qty1 to Qty5 are doubles, all
        /// starting at 0.
        /// </summary>
        public int? DefUnit { get; set; }
        public double? Unit2Rate { get; set; }
        public double? Unit3Rate { get; set; }
        public double? Unit4Rate { get; set; }
        public double? Unit5Rate { get; set; }
        public double? Qty1 { get; set; }
        public double? Qty2 { get; set; }
        public double? Qty3 { get; set; }
        public double? Qty4 { get; set; }
        public double? Qty5 { get; set; }
        public string Barcode1 { get; set; }
        public string Barcode2 { get; set; }
        public string Spec { get; set; }
        public string Shasseh { get; set; }
        public string Company { get; set; }
        public string Vendor { get; set; }
        public string Quality { get; set; }
        public string Provenance { get; set; }
        public string Location { get; set; }
        public double? EndUser1 { get; set; }
        public double? Length { get; set; }
        public double? Width { get; set; }
        public double? Height { get; set; }
        public double? Weight { get; set; }
        public int? Type { get; set; }
        /// <summary>
        /// Both lists are created per instance, so each material owns separate image and store
        /// collections.
        /// </summary>
        public List<ImageRec> ImageList { get; set; }
        public List<DaldatraMatStoreRec> ListStore { get; set; }

        public MaterialRec()
        {
            ID = System.Guid.Empty;
            ParentID = System.Guid.Empty;
            VatClassID = System.Guid.Empty;
            StockStatusID = System.Guid.Empty;
            Name = "";
            LatinName = "";
            Code = "";
            Number = 0;
            DaldatraMatRef = "";
            VrtxRef = "";
            Brand = "";
            Model = "";
            ManufactID = System.Guid.Empty;
            SpecialPrice = 0;
            DefUnit = 0;
            Unit2Rate = 0;
            Unit3Rate = 0;
            Unit4Rate = 0;
            Unit5Rate = 0;
            Qty1 = 0;
            Qty2 = 0;
            Qty3 = 0;
            Qty4 = 0;
            Qty5 = 0;
            Barcode1 = "";
            Barcode2 = "";
            Spec = "";
            Shasseh = "";
            Company = "";
            Vendor = "";
            Quality = "";
            Provenance = "";
            Location = "";
            EndUser1 = 0;
            Length = 0;
            Width = 0;
            Height = 0;
            Weight = 0;
            Type = 0;
            ImageList = new List<ImageRec>();
            ListStore = new List<DaldatraMatStoreRec>();
        }
    }

    /// <summary>
    /// Note the casing ParentId and LangId here, against ParentID and LangID on Item and ItemsRec.
    /// </summary>
    public class StoreItemRec
    {
        public Guid? ID { get; set; }
        public Guid? ParentId { get; set; }
        public Guid? LangId { get; set; }
        public string Name { get; set; }

        public StoreItemRec()
        {
            ID = System.Guid.Empty;
            ParentId = System.Guid.Empty;
            LangId = System.Guid.Empty;
            Name = "";
        }
    }

    /// <summary>
    /// Its text property is the lowercase "name", so code written against Name on the other classes
    /// will not find it here.
    /// </summary>
    public class StoreRec
    {
        public Guid? ID { get; set; }
        public double? Number { get; set; }
        /// <summary>
        /// Starts as Guid.Empty, like ID.
        /// </summary>
        public Guid? daldatraStorID { get; set; }
        public List<StoreItemRec> ItemList { get; set; }
        public string name { get; set; }

        public StoreRec()
        {
            ID = System.Guid.Empty;
            Number = 0;
            daldatraStorID = System.Guid.Empty;
            // Each store starts with its own empty StoreItemRec list.
            ItemList = new List<StoreItemRec>();
            name = "";
        }
    }

    /// <summary>
    /// Wraps a StoreRec list in a Data property that starts empty.
    /// </summary>
    public class Storetemp
    {
        public List<StoreRec> Data { get; set; }

        public Storetemp()
        {
            Data = new List<StoreRec>();
        }
    }

    /// <summary>
    /// Holds image content in two forms: raw bytes in Buffer and text in ImageByte.
    /// </summary>
    public class ImageRec
    {
        public Guid? ID { get; set; }
        public Guid? ObjID { get; set; }
        public double? Number { get; set; }
        /// <summary>
        /// The constructor never assigns Buffer, so it stays null on a fresh instance, the only
        /// property in these types left that way.
        /// </summary>
        public byte[] Buffer { get; set; }
        /// <summary>
        /// Size starts at 0 and is not derived from Buffer or ImageByte anywhere in this type.
        /// </summary>
        public long? Size { get; set; }
        public string ImageByte { get; set; }
        public string Notes { get; set; }

        /// <summary>
        /// Sets every property except Buffer.
        /// </summary>
        public ImageRec()
        {
            ID = System.Guid.Empty;
            ObjID = System.Guid.Empty;
            Number = 0;
            Size = 0;
            ImageByte = "";
            Notes = "";
        }
    }

    /// <summary>
    /// Lang and VertexLang are two text properties; both start as "", and LangNumber and Type start
    /// at 0.
    /// </summary>
    public class CustomLang
    {
        public Guid? ID { get; set; }
        public int? LangNumber { get; set; }
        public string Lang { get; set; }
        public string VertexLang { get; set; }
        public int? Type { get; set; }

        public CustomLang()
        {
            ID = System.Guid.Empty;
            LangNumber = 0;
            Lang = "";
            VertexLang = "";
            Type = 0;
        }
    }

    /// <summary>
    /// Title gets "" twice, first from its initializer and again in the constructor; since the
    /// constructor body runs after initializers, the final value is "" either way.
    /// </summary>
    public class Itemrec
    {
        public Guid ID { get; set; }
        public string Title { get; set; } = "";

        public Itemrec()
        {
            Title = "";
            ID = System.Guid.Empty;
        }
    }

    /// <summary>
    /// Same double assignment as Itemrec: the initializer and the constructor both set Name to "",
    /// and ParentId is a non-nullable Guid starting at Guid.Empty.
    /// </summary>
    public class Brand
    {
        public Guid ParentId { get; set; }
        public string Name { get; set; } = "";

        public Brand()
        {
            ParentId = System.Guid.Empty;
            Name = "";
        }
    }

    /// <summary>
    /// Wraps an Itemrec list in a Data property that starts empty, the same shape as Storetemp.
    /// </summary>
    public class temp
    {
        public List<Itemrec> Data { get; set; }

        public temp()
        {
            Data = new List<Itemrec>();
        }
    }

    /// <summary>
    /// A category with nested ItemsRec entries. Its identifier is spelled Id and is non-nullable.
    /// </summary>
    public class VrtxCategoryRec
    {
        public Guid Id { get; set; }
        public Guid? ParentId { get; set; }
        public double? Number { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// Top starts false and SortOrder starts 0.
        /// </summary>
        public bool? Top { get; set; }
        public int? SortOrder { get; set; }
        public int? Status { get; set; }
        public List<ItemsRec> Items { get; set; }

        public VrtxCategoryRec()
        {
            Id = System.Guid.Empty;
            ParentId = System.Guid.Empty;
            Number = 0;
            Code = "";
            Top = false;
            SortOrder = 0;
            // Status starts at 1 here, while every other Status property in these types starts at
            // 0.
            Status = 1;
            Items = new List<ItemsRec>();
        }
    }
}
