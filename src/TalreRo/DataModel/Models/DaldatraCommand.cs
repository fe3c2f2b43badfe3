/*
 * Stores a named command in mnrcommand with its CmdStr and File strings, optional Operation and
 * ShowCmd numbers, and a required UserID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrcommand")]

    public class DaldatraCommand
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }

        [StringLength(512)]
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// CmdStr and File each allow 1000 characters and start as string.Empty, so they are never
        /// null on a new instance.
        /// </summary>
        [StringLength(1000)]
        public string CmdStr { get; set; } = string.Empty;

        [StringLength(1000)]
        public string File { get; set; } = string.Empty;
        public int? Operation { get; set; }
        public int? ShowCmd { get; set; }
        /// <summary>
        /// UserID is non-nullable and defaults to Guid.Empty.
        /// </summary>
        public Guid UserID { get; set; }
    }
}
