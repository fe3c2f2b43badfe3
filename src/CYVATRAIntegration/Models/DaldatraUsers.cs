/*
 * Carries one user record on the shared Daldatra base: names, sign-in fields, department, contact
 * details, discount and price limits, and flags. Each flag is a nullable bool, so it can be true,
 * false or unset.
 */
using System;

namespace CYVATRAIntegration.Models
{
    public class DaldatraUsers : ClassLibrary.GlobalModels.Daldatra
    {
        public int? Number { get; set; }
        public string Name { get; set; }
        public string LName { get; set; }
        public string Password { get; set; }
        public string UID { get; set; }
        public bool? Security { get; set; }
        public string Department { get; set; }
        public string DepartmentManager { get; set; }
        public string Address { get; set; }
        public string EMail { get; set; }
        /// <summary>
        /// MaxDisc is a double while MinPrice is an int, so MinPrice holds whole values only.
        /// </summary>
        public double? MaxDisc { get; set; }
        public int? MinPrice { get; set; }
        public bool? bDisable { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Website { get; set; }
        public string Organization { get; set; }
        public string Responsibility { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string Mobile { get; set; }
        public Guid? SalesmanID { get; set; }
        public bool? bAudit { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
