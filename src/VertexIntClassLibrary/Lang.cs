/*
 * Pairs a language Guid with a code string, both starting empty rather than null.
 */
using System;
using System.Security.Cryptography;

namespace VertexIntClassLibrary
{
    public class Lang
    {
        public Guid? ID { get; set; }
        public string Code { get; set; }
        public Lang()
        {
            ID = Guid.Empty;
            Code = "";
        }
    }
}
