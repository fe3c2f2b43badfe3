/*
 * Two plain data holders, one for order statuses and one for payment methods, each pairing a Guid
 * and a number with a text slug.
 */
using System;

namespace SallaIntegration.Models
{
    /// <summary>
    /// حالات الطلب
    /// </summary>
    public class DaldatraBillStatus
    {
        public DaldatraBillStatus()
        {
            ID =  Guid.Empty;
            Number =  0;
            // Slug starts as an empty string rather than null, so it can be read right after
            // construction without a null check.
            Slug =  "";
        }

        public Guid ID { get; set; }
        public int Number { get; set; }
        public string Slug { get; set; }
    }

    /// <summary>
    /// طرق الدفع
    /// </summary>
    public class DaldatraApiPayMethod
    {
        public DaldatraApiPayMethod()
        {
            ID =  Guid.Empty;
            Number =  0;
            // AccID stays Guid.Empty until a caller assigns it.
            AccID =  Guid.Empty;
            Slug =  "";
        }

        public Guid ID { get; set; }
        public int Number { get; set; }
        public Guid AccID { get; set; }
        public string Slug { get; set; }
    }
}
