/*
 * Product entity with descriptive text, raw image bytes plus a file name, nullable price, discount
 * and category id, and navigation to its Category and Carts. The constructor starts Carts as an
 * empty set, so carts can be added without a null check.
 */
namespace Seltevan
{
    using System;
    using System.Collections.Generic;
    
    public partial class Product
    {
        public Product()
        {
            this.Carts = new HashSet<Cart>();
        }
    
        public int ProductID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Color { get; set; }
        public string Size { get; set; }
        public string OtherFeatures { get; set; }
        public byte[] Image { get; set; }
        public Nullable<int> Price { get; set; }
        public Nullable<int> Discount { get; set; }
        public Nullable<int> CategoryID { get; set; }
        public string ImageName { get; set; }
    
        public virtual Category Category { get; set; }
        public virtual ICollection<Cart> Carts { get; set; }
    }
}
