/*
 * Sends a membership confirmation email to the address the user typed. sendContact_Click trims
 * name and email, gathers every validation failure into one HTML string shown in errorList, and
 * stops before sending if any exist. Otherwise it builds an HTML message with the name
 * HTML-encoded, sends it through the SMTP host and port from appSettings, and redirects to
 * Default.aspx; any failure while building or sending shows a single error instead.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net.Mail;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace Seltevan
{
    public partial class Mailing : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void sendContact_Click(object sender, EventArgs e)
        {
            String errorString = "";


            String name = proNameTxt.Text.Trim();
            string email = proEmailTxt.Text.Trim();

            if (name == "")
            {
                errorString += "<br /> -> Name cannot be empty";
            }
            if (email == "")
            {
                errorString += "<br /> -> Email cannot be empty.";
            }
            // Runs even when email is empty, so an empty email reports both the empty and the
            // invalid-format message.
            var isEmail = ValidateEmail.IsValidEmail(email);
            if (!isEmail)
            {
                errorString += "<br /> -> Invalid Email format.";
            }
            if (errorString.Length > 0)
            {
                errorList.InnerHtml = errorString;
                return;
            }
            try
            {
                MailMessage mail = new MailMessage();
                mail.From = new MailAddress("support@shop.example");
                mail.To.Add(new MailAddress(email));
                mail.Subject = "Contact from -" + name;
                mail.Body = string.Format("Dear {0}             <BR/>you are now a member<BR/> ", HttpUtility.HtmlEncode(name));
                mail.IsBodyHtml = true;

                SmtpClient smtp = new SmtpClient(ConfigurationManager.AppSettings["SmtpHost"]);
                

                // int.Parse throws if SmtpPort is missing or not numeric, and the catch below
                // turns that into the send error.
                smtp.Port = int.Parse(ConfigurationManager.AppSettings["SmtpPort"]);
                smtp.Send(mail);
                mail.Dispose();
                smtp.Dispose();

            }
            catch
            {
                errorList.InnerHtml = "<br /> -> Mail could not be sent.";
                return;
            }
            Response.Redirect("Default.aspx");
        }

    }
}
