/*
 * Carries one account record for reading out: its own code and names, the code and names of its
 * parent, final and activity records, a budget figure, link keys and ten optional free-text slots.
 * Every string except the CFVal slots starts as empty text, so the names can be read without null
 * checks. Each Guid starts as Guid.Empty until it is assigned.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace EinvoiceService.ViewsDataModel
{
    public class AccCondViewDataModel
    {
        /// <summary>
        /// AcID keys this record. acPID, AcFID and AcAcivityID are separate Guids for the linked
        /// records, and each reads Guid.Empty when not assigned.
        /// </summary>
        public Guid AcID { get; set; }
        public string AcCode { get; set; } = string.Empty;
        public string AcName { get; set; } = string.Empty;
        public string AcLatinName { get; set; } = string.Empty;
        public string AcNotes { get; set; } = string.Empty;
        public string AcParentCode { get; set; } = string.Empty;
        public string AcParentName { get; set; } = string.Empty;
        public string AcParentLatinName { get; set; } = string.Empty;
        public string AcFinalCode { get; set; } = string.Empty;
        public string AcFinalName { get; set; } = string.Empty;
        public string AcFinalLatinName { get; set; } = string.Empty;
        /// <summary>
        /// Acbudget is a double, so sums can pick up binary rounding: 0.1 + 0.2 gives
        /// 0.30000000000000004. The invoice amounts elsewhere are decimal and do not do this.
        /// </summary>
        public double Acbudget { get; set; }
        public Guid acPID { get; set; }
        public Guid AcFID { get; set; }
        public Guid AcAcivityID { get; set; }
        public string AcActivityCode { get; set; } = string.Empty;
        public string AcActivityName { get; set; } = string.Empty;
        public string AcActivityLatinName { get; set; } = string.Empty;
        /// <summary>
        /// StringLength(512) is checked only when DataAnnotations validation runs. Assigning a
        /// 600-character string still succeeds, and a null value passes the check.
        /// </summary>
        [StringLength(512)]
        public string? CFVal1 { get; set; }
        [StringLength(512)]
        public string? CFVal2 { get; set; }
        [StringLength(512)]
        public string? CFVal3 { get; set; }
        [StringLength(512)]
        public string? CFVal4 { get; set; }
        [StringLength(512)]
        public string? CFVal5 { get; set; }
        [StringLength(512)]
        public string? CFVal6 { get; set; }
        [StringLength(512)]
        public string? CFVal7 { get; set; }
        [StringLength(512)]
        public string? CFVal8 { get; set; }
        [StringLength(512)]
        public string? CFVal9 { get; set; }
        [StringLength(512)]
        public string? CFVal10 { get; set; }
    }
}
