/*
 * Page class with an empty Page_Load, so a request runs no code here.
 */
using System;
using System.Data.SqlClient;
using System.Web;

public partial class ImageHandler : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
