/*
 * Describes one row of table mnrmatacc: for an object and a bill type, the default accounts to
 * use, each stored as an optional account ID.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{


    [Table("mnrmatacc")]
    public class DaldatraMatAcc
    {
        public Guid ID { get; set; }
        /// <summary>
        /// Defaults to 0 on a new instance.
        /// </summary>
        public int Type { get; set; } = 0;
        /// <summary>
        /// ObjID and BillTypeID are non-nullable, so each row must name both.
        /// </summary>
        public Guid ObjID { get; set; }
        public Guid BillTypeID { get; set; }

        /// <summary>
        /// Every default account ID is nullable, so any of them may be left unset.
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
        public Guid? DefTax2AccID { get; set; }
        public Guid? DefTax3AccID { get; set; }
    }
}
