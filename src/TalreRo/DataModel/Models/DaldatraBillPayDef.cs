/*
 * Maps table mnrbillpaydef. Each row names a BillTypeID and a UserID, plus the account, currency,
 * cost job, salesman, contra account and text fields of a payment line.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrbillpaydef")]

    public class DaldatraBillPayDef
    {

        public Guid ID { get; set; }
        public double Number { get; set; }                  // Number
        /// <summary>
        /// BillTypeID and UserID are required Guids, so an unset one is stored as Guid.Empty.
        /// </summary>
        public Guid BillTypeID { get; set; }
        public Guid UserID { get; set; }
        public Guid AccID { get; set; }
        public Guid CurrencyID { get; set; }
        [StringLength(1000)]
        public string? Notes { get; set; }
        [StringLength(512)]
        public string? Vendor { get; set; }
        public Guid CostJobID { get; set; }
        public Guid SalesmanID { get; set; }         // المندوب
        public Guid ContraAccID { get; set; }      //الحساب المقابل
        [StringLength(512)]
        public string? Class { get; set; }
        /// <summary>
        /// No property in this class holds the bill's key, so EF Core keeps the column behind this
        /// navigation outside the shown properties.
        /// </summary>
        public DaldatraBill? Parent { get; set; }

    }
}
