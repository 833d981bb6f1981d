/*
 * Entity for a product category; the constructor starts Products as an empty HashSet so the
 * navigation is never null on a new instance.
 */
using System.Collections.Generic;

namespace Seltevan
{
    public partial class Category
    {
        public Category()
        {
            this.Products = new HashSet<Product>();
        }

        public int CategoryID { get; set; }
        public string CategoryName { get; set; }
        public string CategoryDescription { get; set; }

        public virtual ICollection<Product> Products { get; set; }
    }
}
