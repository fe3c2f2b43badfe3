/*
 * Defines two row shapes. DaldatraEntry maps to table mnrentry: a dated header with currency,
 * branch, parent and posting fields. DaldatraEntryItem maps to mnrentryitem: one line with
 * account, debit and credit amounts, currency, tax and invoice details. The header owns its lines
 * through DaldatraEntryItems, and each line points back through its DaldatraEntry reference. Both
 * classes add NotMapped properties that hold options and working values in memory only.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrentry")]
    public class DaldatraEntry
    {
        public Guid ID { get; set; }
       
        public double? Number { get; set; }
       
        public DateTime? Date { get; set; }
       
        /// <summary>
        /// CurrencyID is non-nullable on both header and line, while CurrencyVal may be null.
        /// </summary>
        public Guid CurrencyID { get; set; }
       
        public double? CurrencyVal { get; set; }
       
        [StringLength(1000)]
        public string Notes { get; set; }
       
        public Guid? BranchID { get; set; }
       
        public Guid? EntryTypeId { get; set; }
       
        public Guid? ParentID { get; set; }
       
        public int? ParentType { get; set; }
       
        public double? ParentNumber { get; set; }
       
        public int? IsPosted { get; set; }
       
        public int? State { get; set; }
       
        public DateTime? CDate { get; set; }
       
        public Guid? UserID { get; set; }

        /// <summary>
        /// From here to the collection, every property is NotMapped. These values travel with the
        /// object but are dropped when it is saved, so they are absent after a reload.
        /// </summary>
        [NotMapped]
        public Guid AccID { get; set; }
        [NotMapped]
        public bool Detaild { get; set; }

        [NotMapped]
        public bool SaveImage { get; set; }

        [NotMapped]
        public bool IsJournal { get; set; }
        [NotMapped]
        public Guid SalesmanID { get; set; }
        [NotMapped]
        public Guid? DefTaxAccID { get; set; }

        [NotMapped]
        public Guid CostJobID { get; set; }
        [NotMapped]
        public bool CostJobForAll { get; set; }
        [NotMapped]
        public bool SalesmanForAll { get; set; }
    
        /// <summary>
        /// Starts as an empty list, so lines can be added to a new entry straight away.
        /// </summary>
        public ICollection<DaldatraEntryItem> DaldatraEntryItems { get; set; } = new List<DaldatraEntryItem>();
    }

    [Table("mnrentryitem")]
    public class DaldatraEntryItem
    {
        public Guid ID { get; set; }
       
        /// <summary>
        /// Non-nullable, so every line row carries a header key value.
        /// </summary>
        public Guid daldatraEntryId { get; set; }
       
        public int? Number { get; set; }
       
        public DateTime? Date { get; set; }
       
        public Guid? AccId { get; set; }
       
        /// <summary>
        /// Debit and Credit are separate nullable columns, and nothing here stops a line from
        /// setting both or neither.
        /// </summary>
        public double? Debit { get; set; }
       
        public double? Credit { get; set; }
       
        public Guid CurrencyID { get; set; }
       
        public double? CurrencyVal { get; set; }
      
        [StringLength(1000)]
        public string Notes { get; set; }
       
        public Guid? SalesmanID { get; set; }
       
        [StringLength(512)]
        public string Vendor { get; set; }
       
        public Guid? CostJobID { get; set; }
       
        public Guid? ContraAccID { get; set; }
       
        public string Class { get; set; }
       
        public double? CurrencyVal2 { get; set; }
        public int? ItemType { get; set; }
       
        public int? TaxType { get; set; }
       
        public double? Tax { get; set; }
       
        [StringLength(1000)]
        public string EntityName { get; set; }
       
        [StringLength(512)]
        public string TaxNum { get; set; }
       
        [StringLength(512)]
        public string InvoiceNum { get; set; }
       
        public Guid? TaxAccId { get; set; }

        /// <summary>
        /// These working amounts and flags live only in memory; NotMapped keeps them out of
        /// mnrentryitem.
        /// </summary>
        [NotMapped]
        public double FixDebit { get; set; }
        [NotMapped]
        public double FixCredit { get; set; }
        [NotMapped]
        public bool SaveImage { get; set; }

        [NotMapped]
        public int coType { get; set; }

        public DaldatraEntry? DaldatraEntry { get; set; }
        /// <summary>
        /// Never stored; each new line starts with its own new DaldatraAcc instead of null.
        /// </summary>
        [NotMapped]
        public DaldatraAcc Acc_Rec { get; set; } = new DaldatraAcc();
    }
}
