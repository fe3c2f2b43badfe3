/*
 * Maps table mnrbill, the bill header that the other bill models hang on. It owns six child
 * collections: items, discounts, payments, serial numbers, BIAges rows and pay terms, each
 * starting as an empty List. Totals and the customer, currency, store, branch and type references
 * are mostly nullable. ItemsExtra and TotalPaid are required doubles that default to 0. Insurance
 * fields, the EFaturaNumber, EmailSent and EBillType fields, and the str and Date slots store
 * extra details on the same row.
 */
using TalreRo.DataModel.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrbill")]

    public class DaldatraBill
    {
        /// <summary>
        /// EF Core treats ID as the primary key by convention.
        /// </summary>
        public Guid ID { get; set; }
        public double? Number { get; set; }
        public DateTime? Date { get; set; }
        /// <summary>
        /// AccCustID is a column separate from CustId further down; each is set on its own.
        /// </summary>
        public Guid? AccCustID { get; set; }
        /// <summary>
        /// Stores a copy of the name next to the Guid, capped at 512 characters; nothing in this
        /// class refreshes it.
        /// </summary>
        [StringLength(512)]
        public string? AccCustName { get; set; }
        public int? PayType { get; set; }
        public Guid? AccAccountID { get; set; }
        public Guid? CurrencyID { get; set; }
        public double? CurrencyVal { get; set; }
        [StringLength(1000)]
        public string? Notes { get; set; }
        /// <summary>
        /// Total, TotalItem, TotalExtra and TotalDisc are stored values. No code in this class
        /// computes them from the item, discount or pay collections, so whoever saves a bill must
        /// set them.
        /// </summary>
        public double? Total { get; set; }
        public double? TotalItem { get; set; }
        public double? TotalExtra { get; set; }
        public double? TotalDisc { get; set; }


        /// <summary>
        /// ItemsExtra is non-nullable, unlike ItemsDisc below, so it reads 0 rather than null when
        /// nothing is recorded.
        /// </summary>
        public double ItemsExtra { get; set; }


        public double? ItemsDisc { get; set; }


        public double? Profits { get; set; }


        /// <summary>
        /// Status and IsPosted are plain nullable ints; no enum or range check applies here.
        /// </summary>
        public int? Status { get; set; }


        public Guid? StoreID { get; set; }


        public Guid? CostJobID { get; set; }


        public Guid? BillTypeID { get; set; }


        public Guid? BranchID { get; set; }


        public Guid? SalesmanID { get; set; }


        [StringLength(512)]
        public string? Vendor { get; set; }


        public Guid? UserID { get; set; }

        public int? IsPosted { get; set; }
        public double? VAT { get; set; }


        [StringLength(512)]
        public string? Class { get; set; }


        /// <summary>
        /// These lists start empty, so a new bill can collect children before it is saved. Adding
        /// the bill to an EF Core context also tracks the child entities reachable from it.
        /// </summary>
        public ICollection<DaldatraBillItem> DaldatraBillItems { get; set; } = new List<DaldatraBillItem>();
        public ICollection<DaldatraBillDisc> DaldatraBillDiscs { get; set; } = new List<DaldatraBillDisc>();
        public ICollection<DaldatraBillPay> DaldatraBillPays { get; set; } = new List<DaldatraBillPay>();
        public ICollection<DaldatraBillSN> DaldatraBillSNs { get; set; } = new List<DaldatraBillSN>();
        public ICollection<DaldatraBIAges> DaldatraBIAges { get; set; } = new List<DaldatraBIAges>();
        public ICollection<DaldatraPayTerm> DaldatraPayTerms { get; set; } = new List<DaldatraPayTerm>();



        /// <summary>
        /// str1 to str6 are general 512-character text slots; this class gives them no meaning.
        /// </summary>
        [StringLength(512)]
        public string? str1 { get; set; }


        [StringLength(512)]
        public string? str2 { get; set; }


        [StringLength(512)]
        public string? str3 { get; set; }


        [StringLength(512)]
        public string? str4 { get; set; }


        [StringLength(512)]
        public string? str5 { get; set; }


        [StringLength(512)]
        public string? str6 { get; set; }
        /// <summary>
        /// Date1 to Date3 are nullable general date slots; this class gives them no meaning.
        /// </summary>
        public DateTime? Date1 { get; set; }


        public DateTime? Date2 { get; set; }


        public DateTime? Date3 { get; set; }

        /// <summary>
        /// القيد المرتبط 
        /// </summary>
        public Guid? LinkID { get; set; }

        /// <summary>
        /// نوع الفترة 
        /// </summary>
        public int? TermType { get; set; }

        /// <summary>
        /// عدد الفترات 
        /// </summary>
        public int? TermCnt { get; set; }


        /// <summary>
        /// A nullable bool has three states: null, true and false.
        /// </summary>
        public bool? IsPrinted { get; set; }


        public DateTime? TimeIn { get; set; }


        /// <summary>
        /// ParentID and ParentType have no navigation or ForeignKey attribute in this class;
        /// ParentType is an int with no enum.
        /// </summary>
        public Guid? ParentID { get; set; }


        public int? ParentType { get; set; }


        /// <summary>
        /// The Insur fields store insurance details on the bill row itself; InsurRate and
        /// InsurMaxVal are nullable doubles with no range check.
        /// </summary>
        public Guid? InsuranceID { get; set; }


        [StringLength(512)]
        public string? InsurCardNum { get; set; }


        public DateTime? InsurExpDate { get; set; }


        public double? InsurRate { get; set; }


        public double? InsurMaxVal { get; set; }


        [StringLength(512)]
        public string? InsurClass { get; set; }


        [StringLength(512)]
        public string? InsurNetwork { get; set; }


        [StringLength(512)]
        public string? InsurNotes { get; set; }


        /// <summary>
        /// TotalPaid is required and defaults to 0; this class does not sum it from
        /// DaldatraBillPays.
        /// </summary>
        public double TotalPaid { get; set; }


        public int? bCheck { get; set; }
        public double? ItemsDisc1 { get; set; }


        public double? ItemsDisc2 { get; set; }


        /// <summary>
        /// Allows up to 4000 characters, wider than the 512-character text fields elsewhere on the
        /// bill.
        /// </summary>
        [StringLength(4000)]
        public string? EFaturaNumber { get; set; }

        public bool? EmailSent { get; set; }

        public int? EBillType { get; set; }

        public Guid? CustId { get; set; }


        /// <summary>
        /// Tax2 and Tax3 sit beside VAT as separate nullable amounts; the bill does not total them
        /// from its items.
        /// </summary>
        public double? Tax2 { get; set; }
        
        public double? Tax3 { get; set; }

        [StringLength(512)]
        public string? BillOrigin { get; set; }

    }
}
