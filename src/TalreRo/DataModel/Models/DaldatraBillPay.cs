/*
 * Maps table mnrbillpay: a payment line under a DaldatraBill, reached through Parent. It carries
 * an account, Debit and Credit, a currency with two values, a cost job, a salesman, a contra
 * account and text fields.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrbillpay")]

    public class DaldatraBillPay
    {
        public Guid ID { get; set; }
        /// <summary>
        /// A required Guid, so a new payment line holds Guid.Empty until it is set.
        /// </summary>
        public Guid daldatraBillID { get; set; }
        public double Number { get; set; }                   // Number
        public Guid AccID { get; set; }
        public double Debit { get; set; }                   //المبلغ بالعملة الاجنبية
        public double Credit { get; set; }                   //المبلغ بالعملة الاجنبية
        public Guid CurrencyID { get; set; }
        /// <summary>
        /// CurrencyVal and CurrencyVal2 are independent required doubles; nothing here converts
        /// Debit or Credit with them.
        /// </summary>
        public double CurrencyVal { get; set; }                //القيمة بالعملة الوطنية
        /// <summary>
        /// Notes, Vendor and Class have no length attribute here, so this model places no cap on
        /// them.
        /// </summary>
        public string? Notes { get; set; }
        public string? Vendor { get; set; }
        public Guid CostJobID { get; set; }
        public Guid SalesmanID { get; set; }         // المندوب
        public Guid ContraAccID { get; set; }      //الحساب المقابل
        public string? Class { get; set; }
        public double CurrencyVal2 { get; set; }    //القيمة بعملة تسوية
        public DaldatraBill? Parent { get; set; }
    }
}
