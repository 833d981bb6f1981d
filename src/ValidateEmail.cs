/*
 * Extension method that reports whether a string looks like an email: non-empty, local part
 * starting and ending alphanumeric, dot-separated domain labels, and a final 2 to 9 letter suffix.
 */
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace Seltevan
{
    public static class ValidateEmail
    {
        public static bool IsValidEmail(this string email)
        {
            Regex regex = new Regex(@"^([0-9a-zA-Z]([-\.\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$");
            return !string.IsNullOrEmpty(email) && regex.IsMatch(email);
        }
    }
}
