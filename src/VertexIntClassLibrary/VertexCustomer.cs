/*
 * Carries a customer record and the filter used to search customers. Both constructors set every
 * string to empty and every Guid to Guid.Empty, and the filter's status starts at -1 rather than
 * zero.
 */
using System;

namespace VertexIntClassLibrary
{
    public class Customer
    {
        /// <summary>
        /// ID is a non-nullable Guid while AccID and Number are nullable; all three start as empty
        /// or zero rather than null.
        /// </summary>
        public Guid ID { get; set; }
        public Guid? AccID { get; set; }
        public double? Number { get; set; }
        public string CustGrpName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Telephone { get; set; }
        public string Company { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string CountryName { get; set; }
        public string RegionName { get; set; }
        public string Phone { get; set; }


        public Customer()
        {
            ID = Guid.Empty;
            AccID = Guid.Empty;
            Number = 0;
            CustGrpName = "";
            FirstName = "";
            LastName = "";
            Email = "";
            Telephone = "";
            Company = "";
            Address1 = "";
            Address2 = "";
            City = "";
            CountryName = "";
            RegionName = "";
            Phone = "";
        }
        
    }

    public class GetCustomerParam
    {
        public string name { get; set; }
        public string email { get; set; }
        public Guid? custGroupId { get; set; }
        public int? status { get; set; }
        /// <summary>
        /// langId is a string here, unlike the Guid LangId in GetOrderParam, so callers must format
        /// the language identifier themselves.
        /// </summary>
        public string langId { get; set; }

        public GetCustomerParam()
        {
            name = "";
            email = "";
            custGroupId = Guid.Empty;
            status = -1;
            langId = "";
        }
    }
}
