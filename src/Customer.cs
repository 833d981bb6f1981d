/*
 * Entity for a registered customer with contact details, a stored password value checked by
 * PasswordHash.Verify at login, a type string where "admin" opens the admin pages, and an Orders
 * collection started empty.
 */
using System.Collections.Generic;

namespace Seltevan
{
    public partial class Customer
    {
        public Customer()
        {
            this.Orders = new HashSet<Order>();
        }

        public int CustomerID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string Ineterests { get; set; }
        public string type { get; set; }

        public virtual ICollection<Order> Orders { get; set; }
    }
}
