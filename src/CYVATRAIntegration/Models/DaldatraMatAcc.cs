/*
 * Entity for daldatraMatAcc rows. It ties a Type, an ObjID and a BillTypeID to a set of default
 * account links.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    // daldatraMatAcc
    [Table("daldatraMatAcc")]
    public class DaldatraMatAcc : ClassLibrary.GlobalModels.Daldatra
    {
        public int? Type { get; set; }
        public Guid? ObjID { get; set; }
        public Guid? BillTypeID { get; set; }
        /// <summary>
        /// Each Def...AccID is an independent nullable Guid. Null leaves that account unset, and
        /// nothing in this class requires any of them.
        /// </summary>
        public Guid? DefMatAccID { get; set; }
        public Guid? DefAccID { get; set; }
        public Guid? DefDiscAccID { get; set; }
        public Guid? DefExtraAccID { get; set; }
        public Guid? DefCostAccID { get; set; }
        public Guid? DefStoreAccID { get; set; }
        public Guid? DefBonusAccID { get; set; }
        public Guid? DefBonusContraAccID { get; set; }
        public Guid? DefVATAccID { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
