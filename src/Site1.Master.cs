/*
 * Master page whose search box, on text change, redirects to Page1.aspx with the trimmed,
 * URL-encoded text as q, e.g. "red shirt" gives q=red+shirt.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Seltevan
{
    public partial class Site1 : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void SearchBox_TextChanged(object sender, EventArgs e)
        {
            Response.Redirect("~/Page1.aspx?q=" + Server.UrlEncode(((TextBox)sender).Text.Trim()));
        }
    }
}
