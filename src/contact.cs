/*
 * Contact form that emails the site owner. sendContact_Click trims name, email, subject and
 * message, gathers every empty or malformed field into one HTML error string for errorList, and
 * returns before sending if any exist. Otherwise it sends an HTML mail from the visitor's address
 * with name and message HTML-encoded, using the SMTP host, port and SSL flag from appSettings and
 * fixed credentials.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace Seltevan
{
    public partial class contact : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void sendContact_Click(object sender, EventArgs e)
        {
            String errorString = "";

            String name = proNameTxt.Text.Trim();
            string email = proEmailTxt.Text.Trim();
            string subject = proSubjectTxt.Text.Trim();
            string message = proMessageTxt.Value.Trim();

            if (name == "")
            {
                errorString += "<br /> -> Name cannot be empty";
            }
            if (email == "")
            {
                errorString += "<br /> -> Email cannot be empty.";
            }
            else
            {
                // Format is checked only when the field is non-empty, so an empty email yields
                // just one message.
                bool isValidEmail = ValidateEmail.IsValidEmail(email);
                if (!isValidEmail)
                {
                    errorString += "<br /> -> Invalid Email format.";
                }
            }
            if (subject == "")
            {
                errorString += "<br /> -> Subject cannot be empty.";
            }
            if (message == "")
            {
                errorString += "<br /> -> Message cannot be empty.";
            }
            if (errorString.Length > 0)
            {
                errorList.InnerHtml = errorString;
                return;
            }
            MailMessage mail = new MailMessage();
            // The visitor's typed address becomes the From header; MailAddress throws on text it
            // cannot parse.
            mail.From = new MailAddress(email);
            mail.To.Add(new MailAddress("owner@shop.example"));
            mail.Subject = "Contact from -" + name;
            // Encoding name and message keeps typed markup from acting as HTML in the IsBodyHtml
            // body.
            mail.Body = string.Format("Dear {0}             <BR/> you recieved a contact us request here<BR/> {1}", HttpUtility.HtmlEncode(name), HttpUtility.HtmlEncode(message));
            mail.IsBodyHtml = true;

            SmtpClient smtp = new SmtpClient(ConfigurationManager.AppSettings["SmtpHost"]);
            smtp.Credentials = new NetworkCredential
            ("SMTP_USERNAME", "SMTP_PASSWORD");
            smtp.Port = int.Parse(ConfigurationManager.AppSettings["SmtpPort"]);
            // Convert.ToBoolean returns false for a missing setting and throws on text other than
            // true or false.
            smtp.EnableSsl = Convert.ToBoolean(ConfigurationManager.AppSettings["SmtpEnableSsl"]);
            smtp.Send(mail);
            mail.Dispose();
            smtp.Dispose();



        }
    }
}
