/*
 * Entity for one product and quantity inside an order, linked to its Order through the nullable
 * OrderID.
 */
using System;

namespace Seltevan
{
    public partial class OrderItem
    {
        public int OrderItemId { get; set; }
        public Nullable<int> OrderID { get; set; }
        public Nullable<int> ProductID { get; set; }
        public Nullable<int> Quanitity { get; set; }

        public virtual Order Order { get; set; }
    }
}
