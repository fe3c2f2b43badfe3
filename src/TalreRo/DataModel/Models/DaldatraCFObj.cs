/*
 * Stores custom-field values for one object in mnrcfobj. A row names a group by CFGrpID, carries a
 * DID number and an ObjID, and holds up to thirty values in the fixed slots CFVal1 through
 * CFVal30. All values are kept as strings whatever their kind, so numbers or dates are stored as
 * text and read back as text. Each slot is optional and capped at 512 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrcfobj")]
    public class DaldatraCFObj
    {
        public Guid ID { get; set; }
        /// <summary>
        /// CFGrpID here is a non-nullable Guid, so a row created without a group holds Guid.Empty.
        /// </summary>
        public Guid CFGrpID { get; set; }
        public int DID { get; set; }
        /// <summary>
        /// ObjID is also non-nullable and defaults to Guid.Empty.
        /// </summary>
        public Guid ObjID { get; set; }

        /// <summary>
        /// The slots are positional: nothing in this class says which custom field goes into which
        /// CFVal number, so that pairing is decided outside this class and has to stay the same
        /// once values are stored.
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

        [StringLength(512)]
        public string? CFVal11 { get; set; }

        [StringLength(512)]
        public string? CFVal12 { get; set; }

        [StringLength(512)]
        public string? CFVal13 { get; set; }

        [StringLength(512)]
        public string? CFVal14 { get; set; }

        [StringLength(512)]
        public string? CFVal15 { get; set; }

        [StringLength(512)]
        public string? CFVal16 { get; set; }

        [StringLength(512)]
        public string? CFVal17 { get; set; }

        [StringLength(512)]
        public string? CFVal18 { get; set; }

        [StringLength(512)]
        public string? CFVal19 { get; set; }

        [StringLength(512)]
        public string? CFVal20 { get; set; }

        [StringLength(512)]
        public string? CFVal21 { get; set; }

        [StringLength(512)]
        public string? CFVal22 { get; set; }

        [StringLength(512)]
        public string? CFVal23 { get; set; }

        [StringLength(512)]
        public string? CFVal24 { get; set; }

        [StringLength(512)]
        public string? CFVal25 { get; set; }

        [StringLength(512)]
        public string? CFVal26 { get; set; }

        [StringLength(512)]
        public string? CFVal27 { get; set; }

        [StringLength(512)]
        public string? CFVal28 { get; set; }

        [StringLength(512)]
        public string? CFVal29 { get; set; }

        /// <summary>
        /// CFVal30 is the last slot, so a group that needs a thirty-first value has no column for
        /// it here.
        /// </summary>
        [StringLength(512)]
        public string? CFVal30 { get; set; }
    }
}
