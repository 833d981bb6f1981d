/*
 * Shows and edits the database cart tied to Session["UserID"]. On first load BindCartRepeater
 * lists that key's Cart rows, or sends the visitor to category 1 of the product page when no key
 * exists yet. Remove and update change rows by Cart.Id and then rebind; checkout sends visitors
 * with no session Customer to login first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Seltevan
{
    public partial class cart : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindCartRepeater();
            }
        }

        protected void remvoeITem_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // CommandArgument holds the Cart row Id of the clicked line.
            int ID = int.Parse(btn.CommandArgument);
            ProDBEntities dbContext = new ProDBEntities();
            Cart cartItem = dbContext.Carts.Where(i => i.Id == ID).FirstOrDefault();
            if (cartItem != null)
            {
                dbContext.Carts.Remove(cartItem);
                dbContext.SaveChanges();
                // Rebinds only after a delete; an Id with no row leaves the page as it was.
                BindCartRepeater();
            }
        }
        protected void BindCartRepeater()
        {
            if (Session["UserID"] != null)
            {
                var cus = Session["UserID"] as string;
                ProDBEntities dbContext = new ProDBEntities();
                // Only rows stored under this exact session key are listed.
                List<Cart> cartItems = dbContext.Carts.Where(i => i.UserID == cus).ToList();
                RepDetails.DataSource = cartItems;
                RepDetails.DataBind();
            }
            else
            {
                Response.Redirect("~/Page1.aspx?cat=1");
            }
        }

        protected void checkoutBtn_Click(object sender, EventArgs e)
        {
            var cus = Session["CurrentUser"] as Customer;
            if (cus == null)
            {
                Response.Redirect("login.aspx");
            }
            else {
                Response.Redirect("checkout.aspx");
            }
            
        }

        /// <summary>
        /// Each row's remove button carries the cart Id, so it also serves as the row key for the
        /// quantity update.
        /// </summary>
        protected void updateCartBtn_Click(object sender, EventArgs e)
        {
            // 1. Loop through each cart item
            foreach (RepeaterItem item in RepDetails.Items)
            {
                //2. Retrieve quantity text box
                TextBox txtQuantity = (item.FindControl("txtQuantity") as TextBox);

                //3. Retrieve the quantity value from the texbox 
                Button remvoeITem = (item.FindControl("remvoeITem") as Button);
                string quantity = txtQuantity.Text;
                var cartItemID = int.Parse(remvoeITem.CommandArgument);


                //4. Vadalidate the text box that it has correct value
                int Quantity = 0;
                bool isNumeric = int.TryParse(quantity, out Quantity);
                // Non-numeric, zero or negative quantities are skipped without a message, e.g. "0"
                // or "x" keep the old value, while "3" is saved.
                if (isNumeric && Quantity > 0)
                {
                    // 5. Fetch the database record of the cart item
                    ProDBEntities dbContext = new ProDBEntities();
                    // A fresh context per row, so each valid row is saved on its own.
                    var cartItem = dbContext.Carts.Where(i => i.Id == cartItemID).FirstOrDefault();
                    if (cartItem != null)
                    {
                        // 6. Assign the new quanitty value to the  cart item and save changes to the data base
                        cartItem.Quantity = int.Parse(quantity);
                        dbContext.SaveChanges();
                    }
                }
            }

            // 7. Update the Repeater 
            BindCartRepeater();
        }
    }
}
