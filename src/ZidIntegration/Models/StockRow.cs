/*
 * Plain field holders: one pairs a SKU with a quantity held in a given store, the other pairs a
 * SKU with its price.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace ZidIntegration.Models
{
    public class StockRow
    {
        public string Sku;
        public double Qty;
        public Guid StoreID;
    }

    public class PriceRow
    {
        public string Sku;
        public double Price;
    }
}
