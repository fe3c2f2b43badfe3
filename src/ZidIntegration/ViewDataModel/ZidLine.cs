/*
 * Working state for turning a Zid order into bill lines. ZidCalc collects one ZidLine per product,
 * each carrying its apportioned share of the header coupon and of the extra fees, together with
 * order-level totals and two message lists. Problems block import while Warnings are only
 * recorded. IsValid is recomputed from the Problems count on every read, so adding any problem
 * makes the calculation invalid.
 */
using ClassLibrary.GlobalModels;
using System;
using System.Collections.Generic;
namespace ZidIntegration.ViewDataModel
{
 
    public class ZidLine
    {
        public ZidProduct Src;          // raw Zid line
        public string Sku;
        public string Name;
        public string Barcode;
        public decimal Qty;
        public decimal UnitPrice;
        public decimal LineDisc;
        public decimal Net;
        public decimal CouponShare;     // header coupon apportioned
        public decimal ExtraShare;      // shipping/fees apportioned
        public decimal VatBase;
        public decimal Vat;
        public decimal VatRatio;
        public bool IsTaxable;
        public Guid StoreID;
        public DaldatraMaterial Material;
    }
 
    public class ZidCalc
    {
        /// <summary>
        /// These lists start empty, so callers can append lines and messages without null checks.
        /// </summary>
        public List<ZidLine> Lines = new List<ZidLine>();
        public decimal SubTotal;
        public decimal Shipping;
        public decimal Cod;             // cash-handling fee
        public decimal TotalExtra;
        public decimal Coupon;          // header coupon (positive number)
        public decimal TaxableAmount;
        public decimal Vat;
        public decimal Total;
        public decimal VatRate;
        public List<string> Problems = new List<string>();   // IMPORT-BLOCKING
        public List<string> Warnings = new List<string>();   // recorded, non-blocking
        public bool IsValid { get { return Problems.Count == 0; } }
    }
}
