/*
 * Admin product list. Every load sends non-admin sessions to the login page. The first
 * non-postback load fills the gvTest grid with all stored products. Grid commands either show a
 * product id in a browser alert or delete the row's product, found by the row's lblID label, and
 * then query and bind the grid again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Seltevan
{
    public partial class Products : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.BindGridView();
            }
            if (Session["CurrentUser"] == null || ((Customer)Session["CurrentUser"]).type != "admin")
            {
                Response.Redirect("~/login.aspx");
            }
        }

        /// <summary>
        /// Both branches call DataBind, so a null source makes the grid render its empty state
        /// rather than keep old rows.
        /// </summary>
        protected void BindGridView()
        {
            var proDBEntities = new ProDBEntities();
            var products = proDBEntities.Products.ToList();
            if (products.Count > 0)
            {
                gvTest.DataSource = products;
                gvTest.DataBind();
            }
            else
            {
                gvTest.DataSource = null;
                gvTest.DataBind();
            }
        }

        protected void gvTest_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "More")
            {
                // CommandArgument must parse as an int, e.g. 7 produces alert('7').
                int productId = Convert.ToInt32(e.CommandArgument.ToString());
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Message", "alert('" + productId + "');", true); 
            }
        }

        protected void gvTest_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            var lblID = (Label)gvTest.Rows[e.RowIndex].FindControl("lblID");
            if (lblID != null)
            {
                // The id is read from the label text, so the label must render the ProductID.
                // Binding again afterwards drops the removed row from the grid.
                var ID = Convert.ToInt32(lblID.Text);
                var proDBEntities = new ProDBEntities();
                var pro = proDBEntities.Products.Where(i => i.ProductID == ID).FirstOrDefault();
                proDBEntities.Products.Remove(pro);
                proDBEntities.SaveChanges();

                this.BindGridView();    
            }
        }

    }
}
