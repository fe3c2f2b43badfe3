/*
 * Maps a row of mnrcheckitemobj that ties a required ObjID to an optional Type number and an
 * optional UserID.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrcheckitemobj")]
    public class DaldatraCheckItemObj
    {
        public Guid ID { get; set; }
        public Guid ObjID { get; set; }
        public int? Type { get; set; }
        public Guid? UserID { get; set; }
    }
}
