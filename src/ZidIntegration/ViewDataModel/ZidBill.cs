/*
 * Bundles one Zid order and its computed ZidCalc totals with the local bill header values, all as
 * plain public fields with no logic.
 */
using System;
using ClassLibrary.GlobalModels;

namespace ZidIntegration.ViewDataModel
{
    public class ZidBill
    {
        public ZidOrder Order;
        public ZidCalc Calc;
        public Guid BillID;
        public double Number;
        public DateTime Date;
        public string Notes;
        public Guid AccAccountID;
        public Guid StoreID;
        public bool IsReturn;
        public string Reference;
        public int PayType;
        public int EBillType;
        public string Warehouses;
        /// <summary>
        /// The customer fields are nullable, so an unmatched customer stays null rather than
        /// becoming an empty Guid.
        /// </summary>
        public Guid? CustID;
        public Guid? CustAccID;
        public string CustAccName;
    }
}
