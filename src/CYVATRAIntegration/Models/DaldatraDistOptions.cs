/*
 * Holds one set of settings as a row of the daldatraDistOptions table. It groups mail fields
 * (Email, Pass, host, port, bUseSSL), four padding values, a long run of b-prefixed switches, a
 * Flag, a distUnitID, a GpsKey, and the SetPass, UserName and Password strings. Nearly all members
 * are nullable, so code that reads a switch has to treat null as its own case, apart from true and
 * false. The class has no logic, and nothing here ties the fields to each other.
 */
using CYVATRAIntegration.ViewModels;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYVATRAIntegration.Models
{
    [Table("daldatraDistOptions")]
    public class DaldatraDistOptions : ClassLibrary.GlobalModels.Daldatra
    {
        public string Email { get; set; }
        public string Pass { get; set; }
        public string host { get; set; }
        public int? port { get; set; }
        /// <summary>
        /// bUseSSL is an int?, not a bool? like the other b-prefixed switches, so it is compared as
        /// a number.
        /// </summary>
        public int? bUseSSL { get; set; }
        /// <summary>
        /// paddingTop and paddingBottom sit here, and paddingLeft and paddingRight come further
        /// down; all four are nullable doubles.
        /// </summary>
        public double? paddingTop { get; set; }
        public double? paddingBottom { get; set; }
        public bool? bEmptyMat { get; set; }
        public bool? bPrINTStyle { get; set; }
        public bool? bCustName { get; set; }
        public bool? bTaxNo { get; set; }
        public bool? bNumber { get; set; }
        public bool? bPayType { get; set; }
        public bool? bPrINTDate { get; set; }
        public bool? bTime { get; set; }
        public bool? bVendor { get; set; }
        public bool? bBillDate { get; set; }
        public bool? bPhone { get; set; }
        public bool? bAdress { get; set; }
        public bool? bNotes { get; set; }
        public bool? bCurrency { get; set; }
        public bool? bShowType { get; set; }
        public bool? bUnit { get; set; }
        public bool? bSN { get; set; }
        public bool? bTotalItem { get; set; }
        public bool? bBaracode { get; set; }
        public bool? bGift { get; set; }
        public bool? bPrice { get; set; }
        public bool? bExpireDate { get; set; }
        public bool? bVAT { get; set; }
        public bool? bTotalQuantity { get; set; }
        public bool? bTotalDisc { get; set; }
        public bool? bTotal { get; set; }
        public bool? bSubTotal { get; set; }
        public bool? bTotalExtra { get; set; }
        /// <summary>
        /// bCustomerBalance is the only switch that is not nullable, so an unset value reads as
        /// false and can never be null.
        /// </summary>
        public bool bCustomerBalance { get; set; }
        public int? Flag { get; set; }
        public Guid? distUnitID { get; set; }
        public bool? bTotalVat { get; set; }
        public bool? bCustomerSignature { get; set; }
        public bool? bSellManCode { get; set; }
        public string GpsKey { get; set; }
        public bool? BITemName { get; set; }
        public bool? BITemLatinName { get; set; }
        public bool? bQrCode { get; set; }
        public bool? bQty2 { get; set; }
        public bool? bBranch { get; set; }
        public bool? bCustCode { get; set; }
        public bool? bPath { get; set; }
        public double? paddingLeft { get; set; }
        public double? paddingRight { get; set; }
        public bool? bSellerSignature { get; set; }
        public string SetPass { get; set; }
        public bool? bcodeMat { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
