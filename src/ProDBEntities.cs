/*
 * Entity Framework context over the connection string named ProDBEntities in config, with one
 * DbSet per table; each page creates its own instance. OnModelCreating throws
 * UnintentionalCodeFirstException, so the model must come from the database-first mapping and not
 * from code-first conventions.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;

namespace Seltevan
{
    public partial class ProDBEntities : DbContext
    {
        public ProDBEntities()
            : base("name=ProDBEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public DbSet<Category> Categories { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<Product> Products { get; set; }
        public DbSet<Order> Orders { get; set; }
        public DbSet<OrderItem> OrderItems { get; set; }
        public DbSet<Cart> Carts { get; set; }
        public DbSet<Customer> Customers { get; set; }
    }
}
