/*
 * Defines product shapes: VrtxProduct with its name and codes, VrtxProducttemp wrapping a list of
 * them under Data, ProducrVarID holding one variant Guid, and VrtxProductItem giving a
 * per-language name. No constructor leaves a member null: Guids start as Guid.Empty, strings as
 * empty and lists as empty.
 */
using System;
using System.Collections.Generic;

namespace VertexIntClassLibrary
{
    public class VrtxProduct
    {
        public Guid? ID { get; set; }
        public string name { get; set; }
        public string upc { get; set; }
        public string sku { get; set; }
        public string model { get; set; }

        public VrtxProduct()
        {
            ID = Guid.Empty;
            name = "";
            upc = "";
            sku = "";
            model ="";
        }
    }

    public class VrtxProducttemp
    {
        /// <summary>
        /// Starts as an empty list, so a wrapper that is never filled yields no products rather
        /// than null.
        /// </summary>
        public List<VrtxProduct> Data { get; set; }
        public VrtxProducttemp()
        {
            Data = new List<VrtxProduct>();
        }
    }

    public class ProducrVarID
    {
        public Guid? ID { get; set; }
        public ProducrVarID()
        {
            ID = Guid.Empty;
        }
    }

    public class VrtxProductItem
    {
        public Guid? ID { get; set; }
        public Guid? LangID { get; set; }
        public string Name { get; set; }

        public VrtxProductItem()
        {
            ID = Guid.Empty;
            LangID = Guid.Empty;
            Name = "";
        }
    }

}
