/*
 * Turns a logged-in customer's cart into an order. Page_Load sends visitors with no session
 * Customer to login. payButton_Click validates the form, then moves any rows under the anonymous
 * Session["UserID"] key onto the customer's ID string so a cart built before login is kept. It
 * creates an Order, saves it to get OrderID, adds one OrderItem per cart row, removes the cart
 * rows and redirects to Success.aspx; with an empty cart it stays on the page with no message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Seltevan
{
    public partial class checkout : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                var cus = Session["CurrentUser"] as Customer;
                if (cus == null)
                {
                    Response.Redirect("login.aspx");
                }
            }
        }

        protected void payButton_Click(object sender, EventArgs e)
        {
            //1. Retreive data from text boxes and drop down
            string fName = userFNameTxt.Value.Trim();
            string lName = userLNameTxt.Value.Trim();
            string userEmail = userEmailTxt.Value.Trim();
            string userPhone = userPhoneTxt.Value.Trim();
            string userAddress = userAddressTxt.Value.Trim();
            string creditCardNo = creditCardNoTxt.Value.Trim();
            string securityCode = securityCodeTxt.Value.Trim();
            String expiryMonth = monthDropDownList.SelectedValue;
            String expiryYear = yearDropDownList.SelectedValue;

            //2. Create DB context so we can communicate with DB
            ProDBEntities dbContext = new ProDBEntities();

            //3. Validation
            String errorString = "";
            if (userEmail == "")
            {
                errorString += "<br /> -> Email cannot be empty.";
            }
            if (fName == "")
            {
                errorString += "<br /> -> First Name cannot be empty.";
            }
            if (creditCardNo == "")
            {
                errorString += "<br /> -> Credit Card No cannot be empty.";
            }
            if (securityCode == "")
            {
                errorString += "<br /> -> Security code cannot be empty.";
            }
            // Together with the empty check this allows 1 to 3 characters; e.g. "1234" adds this
            // error.
            if(securityCode.Length>3)
            {
                errorString += "<br /> -> Security code length must be less then or equal to 3.";
            }


            //4. if validation fails return error string
            if (errorString.Length > 0)
            {
                // All messages are shown at once, before any database work.
                errorList.InnerHtml = errorString;
                return;
            }

            // Page_Load checks only on first load, so the postback checks again before any cart
            // rows are touched.
            var cus = Session["CurrentUser"] as Customer;
            if (cus == null)
            {
                Response.Redirect("login.aspx");
                return;
            }
            else
            {
                if (Session["UserID"] != null)
                {
                    var tickUserID = Session["UserID"] as string;
                    // Rows saved under the anonymous tick key move to the customer's ID string,
                    // e.g. to "42" for customer 42, joining any rows already stored for that
                    // customer.
                    List<Cart> cartUserItem = dbContext.Carts.Where(i => i.UserID.Equals(tickUserID)).ToList();
                    foreach(Cart item in cartUserItem)
                    {
                        item.UserID = cus.CustomerID.ToString();
                    }
                    dbContext.SaveChanges();
                }
                // The CustomerID as a string is the key cart rows use once they belong to a
                // logged-in customer.
                var userID = cus.CustomerID.ToString();

                //6. Get all the cart items from Cart table
                List<Cart> cartItems = dbContext.Carts.Where(i => i.UserID == userID).ToList();

                //7. Check to see their are cart items in the cart
                if (cartItems.Count > 0)
                {
                    //8. Copy the stuff from cart table to order and order item table. 
                    Order currentOrder = new Order()
                    {
                        OrderDate = DateTime.Now,
                        IsPaymentSucessful = true,
                        CustomerID = cus.CustomerID
                    };
                    //9. Save the order so we get the order ID
                    dbContext.Orders.Add(currentOrder);
                    // This save must come first so the database assigns currentOrder.OrderID
                    // before the items reference it.
                    dbContext.SaveChanges();

                    //10. Save order items to Order Item table
                    foreach (Cart item in cartItems)
                    {
                        OrderItem orderItem = new OrderItem()
                        {
                            OrderID = currentOrder.OrderID,
                            ProductID = item.ProductID,
                            Quanitity = item.Quantity
                        };
                        dbContext.OrderItems.Add(orderItem);
                        // Each item is written as soon as it is added; the Remove below is only
                        // staged and is committed by the final SaveChanges.
                        dbContext.SaveChanges();
                        // 11. Delete the cart item
                        dbContext.Carts.Remove(item);
                    }
                    //12. Save all the changes
                    dbContext.SaveChanges();

                    //13. Redirect user to success page. 
                    Response.Redirect("Success.aspx");
                }
            }
        }
    }
}
