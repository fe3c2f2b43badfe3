/*
 * Defines a category with a per-language name and a wrapper that holds a list of them under Data;
 * both constructors fill every member, so none starts null.
 */
using System;
using System.Collections.Generic;

namespace VertexIntClassLibrary
{
    public class VertexCategoryTemp
    {
        public List<VertxCategory> Data { get; set; }
        public VertexCategoryTemp()
        {
            Data = new List<VertxCategory>();
        }
    }
    public class VertxCategory
    {
        public Guid? ID { get; set; }
        public Guid? LangID { get; set; }
        public string Name { get; set; }

        public VertxCategory()
        {
            ID = Guid.Empty;
            LangID = Guid.Empty;
            Name = "";
        }
    }
}
