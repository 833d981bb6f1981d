/*
 * Entity for a placed order: date, payment flag, originating IP text and nullable customer link,
 * plus OrderItems, which the constructor starts as an empty HashSet. The checkout page fills it
 * from cart rows.
 */
using System;
using System.Collections.Generic;

namespace Seltevan
{
    public partial class Order
    {
        public Order()
        {
            this.OrderItems = new HashSet<OrderItem>();
        }

        public int OrderID { get; set; }
        public Nullable<System.DateTime> OrderDate { get; set; }
        public Nullable<bool> IsPaymentSucessful { get; set; }
        public string OrderFromIPAddress { get; set; }
        public Nullable<int> CustomerID { get; set; }

        public virtual ICollection<OrderItem> OrderItems { get; set; }
        public virtual Customer Customer { get; set; }
    }
}
