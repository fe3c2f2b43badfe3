/*
 * Maps a row of mnrsmshis: a message with its sender, user ID, log time, an int State and a text
 * ReqState. Number is a double here, unlike the int Number in most other models.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrsmshis")]
    public class DaldatraSmsHis
    {
        public Guid ID { get; set; }
        public double? Number { get; set; }
        [StringLength(512)] public string? Msg { get; set; }
        /// <summary>
        /// To is non-nullable and starts empty, while Msg and Sender may be null.
        /// </summary>
        [StringLength(512)] public string To { get; set; } = string.Empty;
        [StringLength(512)] public string? Sender { get; set; }
        public Guid UserID { get; set; }
        public DateTime? LogTime { get; set; }
        public int? State { get; set; }
        [StringLength(512)] public string? ReqState { get; set; }
    }
}
