/*
 * Describes one row of table mnrlogfiledetail, tied to a log entry by the non-nullable LogID and
 * by a navigation back to that entry.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrlogfiledetail")]
    public class DaldatraLogFileDetail
    {
        public Guid ID { get; set; }
        public Guid LogID { get; set; }
        public DaldatraLogFile? DaldatraLogFile { get; set; }
    }
}
