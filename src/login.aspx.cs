/*
 * Login page that checks an email and password against stored customers and keeps the match in
 * Session["CurrentUser"], which the cart, checkout and admin pages read. A param query value on
 * first load clears that entry, which logs the user out. Admins go to the add-product page and
 * everyone else to Default.aspx.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Seltevan
{
    public partial class login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string param = Request.QueryString["param"];
                if (param !=null)
                {
                    Session["CurrentUser"] = null;
                }
                errorList.InnerText = "";
                userNameTxt.Value = "";
                passwordTxt.Value = "";
            }

        }

        protected void loginBtn_Click(object sender, EventArgs e)
        {
            //1. Get all required inputs from user 
            string email = userNameTxt.Value.Trim();
            string password = passwordTxt.Value.Trim();

            //3. DB context, opens a connection to database
            ProDBEntities dbContext = new ProDBEntities();

            //2. Validation
            string errorString = "";
            if (email == "")
            {
                errorString += "<br /> -> Email cannot be empty";
            }
            if (password == "")
            {
                errorString += "<br /> -> Password cannot be empty";
            }
            
            // Loads every customer with this email, then checks the password in memory with
            // PasswordHash.Verify, since that call cannot run inside the SQL query; the first
            // match wins.
            Customer customer = dbContext.Customers.Where(i => i.Email== email).ToList()
                                    .Where(i => PasswordHash.Verify(password, i.Password)).FirstOrDefault();
            // Runs even when a field was empty, so empty input also adds the invalid-credentials
            // line.
            if (customer == null){
                errorString += "<br /> -> Either user name or password are invalid";
            }
            else{
                //Storing to session - Server side
                Session["CurrentUser"] = customer;
                if (customer.type == "admin")
                {
                    Response.Redirect("~/addproduct.aspx");
                }
                else
                {
                    Response.Redirect("~/Default.aspx");
                }
            }

            // Reached only on failure, since both success branches redirect and end the response.
            if (errorString.Length > 0)
            {
                errorList.InnerHtml = errorString;
                return;
            }
        }
    }
}
