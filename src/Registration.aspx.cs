/*
 * Handles sign-up. The click handler trims each field and gathers every validation failure into
 * one HTML string shown in errorList, then stops if there were any: missing email, first name or
 * password, a mismatched confirmation, or an email already stored. Otherwise it saves a customer
 * of type "user" with the password passed through PasswordHash.Hash, then redirects to login.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
namespace Seltevan
{
    public partial class Registration : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        
        protected void registerButton_Click(object sender, EventArgs e)
        {
            var firstName = userFNameTxt.Value.Trim();
            var lastName = userLNameTxt.Value.Trim();
            var email = userEmailTxt.Value.Trim();
            var phone = userPhoneTxt.Value.Trim();
            var addressLine = userAddressTxt.Value.Trim();
            var password = passwordTxt.Value.Trim();
            var confirmPassword = rePasswordTxt.Value.Trim();
           
            ProDBEntities dbContext = new ProDBEntities();
            
            // Errors accumulate instead of returning early, so a form with no email and no first
            // name shows both lines together.
            String Error = "";
            if (email == "")
            {
                Error += "<br /> -> Email cannot be empty";
            }
            
            if (firstName == "")
            {
                Error += "<br /> -> First Name cannot be empty";
            }
           
            if (password == "")
            {
                Error += "<br /> -> Password cannot be empty";
            }

            if (password.CompareTo(confirmPassword) != 0)
            {
                Error += "<br /> -> Password and confirm password cannot be empty";
            }

            // This lookup runs even when earlier checks failed, matching the trimmed email against
            // stored customers.
            var existingCustomer = dbContext.Customers.Where(i => i.Email == email).FirstOrDefault();
            if (existingCustomer != null)
            {
                Error += "<br /> -> Email already exist.";
            }


            if (Error.Length > 0)
            {
                errorList.InnerHtml = Error;
                return;
            }
            
            var newuser = new Customer()
            {
                FirstName = firstName,
                LastName = lastName,
                Email = email,
                Password = PasswordHash.Hash(password),
                Phone = phone,
                AddressLine1 = addressLine,
                type = "user"
            };

            // The customer is saved before the redirect, so a failing save throws before the
            // browser is sent to login.
            dbContext.Customers.Add(newuser);
            dbContext.SaveChanges();
            Response.Redirect("~/login.aspx");
          
        }
    }
}
