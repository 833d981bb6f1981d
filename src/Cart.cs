/*
 * Entity row for one product line in a shopping cart, keyed by a session or customer string in
 * UserID, with its Product navigation.
 */
using System;

namespace Seltevan
{
    public partial class Cart
    {
        public int Id { get; set; }
        public int ProductID { get; set; }
        public Nullable<int> Quantity { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }

        public string UserID { get; set; }

        public virtual Product Product { get; set; }
    }
}
