/*
 * Maps a row of mnrtodolist: a task with code, description, priority and status, an optional
 * parent reference and a required DueDate. It also holds optional snooze and alarm settings, owner
 * and source user IDs, and created and updated dates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrtodolist")]
    public class DaldatraToDoList
    {
        public Guid ID { get; set; }
        public double? Number { get; set; }
        /// <summary>
        /// Code and Description have no StringLength, so no length limit is declared for them.
        /// </summary>
        public string? Code { get; set; }
        public string? Description { get; set; }
        public int Priority { get; set; }
        public int? JobStatus { get; set; }
        public Guid? ParentTypeID { get; set; }
        public Guid? ParentID { get; set; }
        public DateTime DueDate { get; set; }
        public DateTime? SnoozeDate { get; set; }
        public int? DayBAlarm { get; set; }
        public int? UseAlarm { get; set; }
        public Guid UserID { get; set; }
        public DateTime? CDate { get; set; }
        public DateTime? UDate { get; set; }
        public int? AlarmType { get; set; }
        public int? DID { get; set; }
        public double? ParentNum { get; set; }
        public double? Color { get; set; }
        public int? DurationType { get; set; }
        public Guid? SrcUserID { get; set; }
        /// <summary>
        /// SpcUserID is a string of up to 8000 characters rather than a Guid.
        /// </summary>
        [StringLength(8000)] public string? SpcUserID { get; set; }
    }
}
