/*
 * A plain record that ties a payment method, by number and slug, to an account ID, starting from
 * empty GUIDs and an empty string.
 */
using System;

namespace Models
{
   public class DaldatraApiPayMethod
    {
       public Guid ID { get; set; }
       public Int32 Number { get; set; }
       public Guid AccID { get; set; }
       public string? Slug { get; set; }

       public DaldatraApiPayMethod()
       {
           ID = Guid.Empty;
           Number = 0;
           AccID = Guid.Empty;
           Slug = "";


       }
    }
}
