/*
 * Holds optional filters for fetching orders; the constructor starts each filter at zero, an empty
 * Guid or true, so a filter is null only if a caller assigns null.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace VertexIntClassLibrary
{
    public class GetOrderParam
    {
        public double? Number { get; set; }
        public Guid? CustID { get; set; }
        public Guid? StatusID { get; set; }
        public Guid? LangId { get; set; }
        public bool? getCompleteStatus { get; set; }
        public bool? enableFltr { get; set; }

        public GetOrderParam()
        {
            Number = 0;
            CustID = Guid.Empty;
            StatusID = Guid.Empty;
            LangId = Guid.Empty;
            getCompleteStatus = true;
            enableFltr = true;
        }
    }
}
