/*
 * Product listing page that shows search results, one category, or all products in the RepDetails
 * repeater, and adds products to a cart kept in the database. On first load a non-empty q value
 * wins over cat. Cart rows are tied to Session["UserID"], a tick-count string created on the first
 * add, which the cart page reads to list items and checkout moves onto the customer ID.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace Seltevan
{
    public partial class Page1 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Code to execute only when the page is loaded for the first time.
            if (!Page.IsPostBack)
            {
                // Read the url parameter
                int catId;
                // TryParse leaves catId at 0 on a missing or non-numeric value, e.g. "?cat=abc"
                // gives 0, which LoadProducts treats as all categories.
                int.TryParse(Request.QueryString["cat"], out catId);//cat is category id
                string search = Request.QueryString["q"] == null ? "" : Request.QueryString["q"];
                if (search !="") {
                    LoadProductsSearchItem(search);
                }
                else
                {
                    LoadProducts(catId);
                }
                 
               
                
            }

        }

        /// <summary>
        /// CommandArgument carries the ProductID of the clicked row. Adding the same product again
        /// under the same session key increments Quantity instead of inserting a second row.
        /// </summary>
        protected void addToCartID_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            int ID = int.Parse(btn.CommandArgument);
            ProDBEntities dbContext = new ProDBEntities();
            if (Session["UserID"] == null)
            {
                // The first add creates a key from DateTime.Now.Ticks, so a visitor can build a
                // cart before logging in.
                Session["UserID"] =DateTime.Now.Ticks.ToString();
            }
            var cus = Session["UserID"] as string;
            Product product = dbContext.Products.Where(i => i.ProductID == ID).FirstOrDefault();
            if (product == null)
            {
                return;
            }

            // Save the cart item in the database Cart Table
            Cart cartItem = dbContext.Carts.Where(i => i.ProductID == product.ProductID && i.UserID==cus).FirstOrDefault();            
            if (cartItem == null)
            {
                //New item so create a new record 
                Cart c = new Cart()
                {
                    ProductID = product.ProductID,
                    Quantity = 1,
                    CreatedDate = DateTime.Now
                    ,UserID = cus
                };
                dbContext.Carts.Add(c);
                dbContext.SaveChanges();
            }
            else { 
                //This item is already exist in the cart then increment and save Quantity
                cartItem.Quantity = cartItem.Quantity + 1;
                dbContext.SaveChanges();
            }
        }

        protected void LoadProducts(int cat)
        {
            ProDBEntities dbContext = new ProDBEntities();
            List<Product> ProductList = new List<Product>();
            if (cat != 0)
            {
                // The ?. yields null when no category has this ID, leaving the title empty while
                // the product query still runs.
                PageTitle.InnerText = dbContext.Categories.Where(i => i.CategoryID == cat).FirstOrDefault()?.CategoryName;
                ProductList = dbContext.Products.Where(i => i.CategoryID == cat).ToList();
                //to show the products in repeater
                RepDetails.DataSource = ProductList;
                RepDetails.DataBind();
            }
            else
            {
                PageTitle.InnerText = "All Categories";
                ProductList =dbContext.Products.ToList();
            }
            // Binds whichever list the branch built.
            RepDetails.DataSource = ProductList;
            RepDetails.DataBind();
        }
        protected void LoadProductsSearchItem(string param)
        {
            ProDBEntities dbContext = new ProDBEntities();
            List<Product> ProductList = new List<Product>();
            PageTitle.InnerText = "Search Result";
            // Matches the term as a substring of any of five text fields; Entity Framework turns
            // Contains into a SQL LIKE, so case sensitivity follows the database collation.
            ProductList = dbContext.Products.Where(i => i.Name.Contains(param) 
            || i.Description.Contains(param)
            || i.OtherFeatures.Contains(param)
            || i.Color.Contains(param)
            || i.Size.Contains(param)
            ).ToList();
            RepDetails.DataSource = ProductList;
            RepDetails.DataBind();
        }
        
    }
}
