/*
 * Models an order. VertexBill holds the customer, store, currency and totals plus product lists;
 * each Product can point to one ProdVar variant; and a ProdVar names up to four Var options and
 * holds a ProductStore list. Constructors set strings to empty, Guids to Guid.Empty and numbers to
 * zero, but leave ProductVar and Var1 to Var4 null, so code reading them must check for null.
 */
using System;
using System.Collections.Generic;

namespace VertexIntClassLibrary
{
    public class Product
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
        public string VrtMatName { get; set; }
        public string Model { get; set; }
        public string Upc { get; set; }
        public string Sku { get; set; }
        public double? Qty { get; set; }
        public double? Price { get; set; }
        public bool? IsMatFound { get; set; }
        public int? DefUnit { get; set; }
        public double? Unit2Rate { get; set; }
        public double? Unit3Rate { get; set; }
        public double? Unit4Rate { get; set; }
        public double? Unit5Rate { get; set; }
        public double? Length { get; set; }
        public double? Width { get; set; }
        public double? Height { get; set; }
        /// <summary>
        /// ProductVarId and ProductVar are separate members; the constructor gives the Guid the
        /// value Guid.Empty and the object null, and nothing here keeps them in step.
        /// </summary>
        public Guid? ProductVarId { get; set; }
        public ProdVar ProductVar { get; set; }
        public double? VAT { get; set; }
        public Product()
        {
            ID = Guid.Empty;
            Name = "";
            VrtMatName = "";
            Model = "";
            Upc = "";
            Sku = "";
            Qty = 0;
            Price = 0;
            IsMatFound = false;
            DefUnit = 0;
            Unit2Rate = 0;
            Unit3Rate = 0;
            Unit4Rate = 0;
            Unit5Rate = 0;
            Length = 0;
            Width = 0;
            Height = 0;
            ProductVarId = Guid.Empty;
            ProductVar = null;
            VAT = 0;
        }
    }

    public class ProdVar
    {
        public Guid? ID { get; set; }
        public string Sku { get; set; }
        public string Barcode { get; set; }
        public Var Var1 { get; set; }
        public Var Var2 { get; set; }
        public Var Var3 { get; set; }
        public Var Var4 { get; set; }
        public string Name { get; set; }
        public double Qty { get; set; }
        /// <summary>
        /// Starts as an empty list, unlike Var1 to Var4, which start null.
        /// </summary>
        public List<ProductStore> ListStore { get; set; }

        public ProdVar()
        {
            ID = Guid.Empty;
            Sku = "";
            Barcode = "";
            Var1 = null;
            Var2 = null;
            Var3 = null;
            Var4 = null;
            Name = "";
            Qty = 0;
            ListStore = new List<ProductStore>();
        }
    }

    public class Var
    {
        public string ItemName { get; set; }

        public Var()
        {
            ItemName = "";
        }
    }

    public class VertexBill
    {
        public Guid ID { get; set; }
        public Guid? StoreId { get; set; }
        public double? Number { get; set; }
        public Guid CustID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Telephone { get; set; }
        public string CurrencySymbole { get; set; }
        /// <summary>
        /// UserID, CurrencyID and CurrencyVal are the only members the constructor skips, so they
        /// start null.
        /// </summary>
        public Guid? UserID { get; set; }
        public Guid? CurrencyID { get; set; }
        public double? CurrencyVal { get; set; }
        /// <summary>
        /// ListProduct and ProductList are two separate lists, each created empty, so items added
        /// to one do not appear in the other.
        /// </summary>
        public List<Product> ListProduct { get; set; }
        public List<Product> ProductList { get; set; }
        public double? TotalShp { get; set; }
        public double? TotalVat { get; set; }
        /// <summary>
        /// Total, TotalVat and TotalShp are plain values that start at zero; nothing here computes
        /// them from the product lists.
        /// </summary>
        public double? Total { get; set; }
        public string StoreName { get; set; }
        /// <summary>
        /// cDate starts at a fixed early constant rather than DateTime.MinValue or the current
        /// time, so a bill whose date is never set shows that constant.
        /// </summary>
        public DateTime cDate { get; set; }

        public VertexBill()
        {
            ID = Guid.Empty;
            StoreId = Guid.Empty;
            Number = 0;
            CustID = Guid.Empty;
            FirstName = "";
            LastName = "";
            Email = "";
            Telephone = "";
            CurrencySymbole = "";
            ListProduct = new List<Product>();
            ProductList = new List<Product>();
            TotalShp = 0;
            TotalVat = 0;
            Total = 0;
            StoreName = "";
            cDate = new DateTime(1980, 1, 1);
        }

    }
}
