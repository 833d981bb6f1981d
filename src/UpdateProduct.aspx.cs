/*
 * Admin product editor. A first load reads the query-string id, fills the form and a hidden id
 * field from that product, and binds the categories. The update click reloads the product by the
 * hidden id, copies the form values onto it, saves an uploaded image under ~/Upload and collects
 * errors. It saves and returns to Products.aspx only when no error was collected.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Seltevan
{
    public partial class UpdateProduct : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["CurrentUser"] == null || ((Customer)Session["CurrentUser"]).type != "admin")
            {
                Response.Redirect("~/login.aspx");
            }
            if (!IsPostBack)
            {
                int id;
                // A missing or non-numeric id leaves id at 0, which skips loading, so the form
                // stays blank.
                int.TryParse(Request.QueryString["id"], out id);

                if(id != 0)
                {
                    GetProductByID(id);
                }
                // Categories bind only on the first load; postbacks keep the list items through
                // view state.
                GetCategoriesID();

            }
        }

        protected void updateProduct_Click(object sender, EventArgs e)
        {
            // The hidden field carries the id across the postback. An empty value becomes 0 and is
            // looked up like any other id.
            int pID = hdfproductID.Value == "" ? 0 : int.Parse(hdfproductID.Value);

            var proDBEntities = new ProDBEntities();
            var productEdit = proDBEntities.Products.Where(i => i.ProductID == pID).FirstOrDefault();
            if (productEdit == null)
            {
                errorList.InnerHtml = "<br /> -> Product not found";
                return;
            }

            int intPrice = 0;
            int intDiscount = 0;
            
            String Error = "";

            productEdit.Name = proNameTxt.Text.Trim();
            productEdit.Description = proDescriptionTxt.Text.Trim();
            productEdit.Color = proColorTxt.Text.Trim();
            productEdit.Size = proSizeTxt.Text.Trim();
            productEdit.OtherFeatures = proOtherFeatureTxt.Text.Trim();            
            // GetFileName keeps only the name part of the client path, e.g. a path ending in
            // shoe.jpg yields shoe.jpg.
            string imageName = Path.GetFileName(proImageTxt.FileName.Trim());
            productEdit.ImageName = imageName;

            // A file that passes its own checks is written to disk at once, even if later name or
            // price checks fail.
            if (proImageTxt.HasFile)
            {
                string uploadFolder = Path.GetFullPath(Server.MapPath("~/Upload"));
                string strImageFilePath = Path.GetFullPath(Path.Combine(uploadFolder, imageName));
                // The extension must map to an image/ MIME type (photo.png gives image/png), and
                // the resolved path must start with the upload folder plus a separator, so a name
                // resolving outside the folder is rejected.
                if (MimeMapping.GetMimeMapping(imageName).StartsWith("image/", StringComparison.OrdinalIgnoreCase)
                    && strImageFilePath.StartsWith(uploadFolder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                {
                    proImageTxt.SaveAs(strImageFilePath);
                }
                else
                    Error += "<br /> -> Image must be an image file";
            }
            else
                Error += "<br /> -> Image is required";

            // Unparsable price text becomes 0 and adds an error. Unparsable discount text also
            // becomes 0 but adds no error, so "abc" in both fields yields only one error.
            bool isPrice = Int32.TryParse(proPriceTxt.Text.Trim(), out intPrice);
            productEdit.Price = isPrice ? Int32.Parse(proPriceTxt.Text.Trim()) : 0;
            bool isDiscount = Int32.TryParse(proDiscountTxt.Text.Trim(), out intDiscount);
            productEdit.Discount = isDiscount ? Int32.Parse(proDiscountTxt.Text.Trim()) : 0;

            int categoryID = Int32.Parse(CategoryDropDownList.SelectedItem.Value);
            productEdit.CategoryID = categoryID;



            if (productEdit.Name == "")
            {
                Error += "<br /> -> Name cannot be empty";
            }
            
            if (!isPrice)
            {
                Error += "<br /> -> Price must be numeric.";
            }
            
            // Returning here skips SaveChanges, so the edits on productEdit never reach the
            // database.
            if (Error.Length > 0)
            {
                errorList.InnerHtml = Error;
                return;
            }
            try
            {
                proDBEntities.SaveChanges();
                Response.Redirect("Products.aspx");
            }
            catch(Exception)
            {
                errorList.InnerHtml = "<br /> -> Product could not be saved";
            }
        }

        /// <summary>
        /// Copies a stored product into the form and hidden id field. An unknown id returns early.
        /// A null price or discount shows as 0.
        /// </summary>
        protected void GetProductByID(int id)
        {
            var proDBEntities = new ProDBEntities();
            var productEdit = proDBEntities.Products.Where(i => i.ProductID == id).FirstOrDefault();
            if (productEdit == null)
            {
                return;
            }
            hdfproductID.Value = productEdit.ProductID.ToString();
            proNameTxt.Text = productEdit.Name;
            proDescriptionTxt.Text = productEdit.Description;
            proColorTxt.Text = productEdit.Color;
            proSizeTxt.Text = productEdit.Size;
            proOtherFeatureTxt.Text = productEdit.OtherFeatures;
            proPriceTxt.Text = productEdit.Price.HasValue ? productEdit.Price.ToString() : "0";
            proDiscountTxt.Text = productEdit.Discount.HasValue ? productEdit.Discount.ToString() : "0";
            CategoryDropDownList.SelectedValue = productEdit.Category.CategoryID.ToString();
        }

        protected void GetCategoriesID()
        {
            var proDBEntities = new ProDBEntities();
            var category = proDBEntities.Categories.ToList();
            CategoryDropDownList.DataSource = category;
            CategoryDropDownList.DataBind();

        }
    }
}
