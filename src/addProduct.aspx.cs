/*
 * Admin form that creates a product. Page_Load sends anyone whose session Customer is missing or
 * not of type "admin" to the login page, and on first load fills the category drop-down.
 * submitBtn_Click saves the uploaded image into ~/Upload, parses price and discount, gathers every
 * validation error into one HTML string, and only when none exist inserts the Product and
 * redirects to Products.aspx.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;

namespace Seltevan
{
    public partial class addProduct : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect with its default ends the response, so the code below does not run
            // for non-admins.
            if (Session["CurrentUser"] == null || ((Customer)Session["CurrentUser"]).type != "admin")
            {
                Response.Redirect("~/login.aspx");
            }
            // Code to execute only when the page is loaded for the first time.
            if (!Page.IsPostBack)
            {
                ProDBEntities dbContext = new ProDBEntities();
                List<Category> CategoryList = dbContext.Categories.ToList();
                CategoryDropDownList.DataSource = CategoryList;
                CategoryDropDownList.DataBind();
            }
        }

        protected void submitBtn_Click(object sender, EventArgs e)
        {
            int proPrice = 0, proDiscount = 0;
            String errorString = "";

            // 1. Get text box input from user
            ProDBEntities dbContext = new ProDBEntities();
            String proName = proNameTxt.Text.Trim();
            string proDescription = proDescriptionTxt.Text.Trim();
            string proColor = proColorTxt.Text.Trim();
            string proSize = proSizeTxt.Text.Trim();
            string otherFeature = proOtherFeatureTxt.Text.Trim();
            // Only the file name part is kept, dropping any directory sent by the client; this is
            // what gets stored as ImageName.
            string imageFile = Path.GetFileName(proImageTxt.FileName.Trim());
            if (proImageTxt.HasFile)
            {
                //Save file 
                string uploadDir = Path.GetFullPath(Server.MapPath("~/Upload"));
                // Resolving the full path and requiring it to start with the upload folder plus a
                // separator keeps the saved file inside ~/Upload, e.g. a name resolving to
                // "...\Upload\x.png" passes.
                string imagePath = Path.GetFullPath(Path.Combine(uploadDir, Path.GetFileName(proImageTxt.FileName)));
                string uploadPrefix = uploadDir.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // Also requires a MIME type under image/ judged from the extension alone, e.g.
                // .png maps to image/png.
                if (imageFile != "" && imagePath.StartsWith(uploadPrefix, StringComparison.OrdinalIgnoreCase)
                    && MimeMapping.GetMimeMapping(imageFile).StartsWith("image/", StringComparison.OrdinalIgnoreCase))
                {
                    proImageTxt.SaveAs(imagePath);
                }
                else
                {
                    errorString += "<br /> -> Invalid image file name";
                }
            }
            else{
                errorString += "<br /> -> Image is required";
            }
            // A failed parse sets proPrice to 0 and adds a price error further down; a failed
            // discount parse just falls back to 0 with no error.
            bool priceIsNumeric = int.TryParse(proPriceTxt.Text.Trim(), out proPrice);
            if (priceIsNumeric)
            {
                proPrice = int.Parse(proPriceTxt.Text.Trim());
            }
            else
            {
                proPrice = 0;
            }
            bool discountIsNumeric = int.TryParse(proDiscountTxt.Text.Trim(), out proDiscount);
            if (discountIsNumeric)
            {
                proDiscount = int.Parse(proDiscountTxt.Text.Trim());
            }
            else
            {
                proDiscount = 0;
            }
            // The selected value is the category ID; this throws when no item is selected.
            int catId = int.Parse(CategoryDropDownList.SelectedItem.Value);

            // 2. Apply validations
            if (proName == "")
            {
                errorString += "<br /> -> Name cannot be empty";
            }


            if (!priceIsNumeric)
            {
                errorString += "<br /> -> Price must be numeric.";
            }
            // All errors are shown together and nothing is inserted, though an accepted image has
            // already been written to disk by this point.
            if (errorString.Length > 0)
            {
                errorList.InnerHtml = errorString;
                return;
            }
            // 3. Save the data in the database or DB Context
            Product product = new Product()
            {
                Name = proName,
                Description = proDescription,
                Color = proColor,
                Size = proSize,
                OtherFeatures = otherFeature,
                Price = proPrice,
                Discount = proDiscount,
                CategoryID = catId,
                ImageName = imageFile
            };
            // SaveChanges assigns the new ProductID; any save failure shows one generic message.
            try
            {
                dbContext.Products.Add(product);
                // Commit the changes
                dbContext.SaveChanges();
                // Redirect the page to Products.aspx
                Response.Redirect("Products.aspx");
            }
            catch (Exception)
            {
                errorList.InnerHtml = "<br /> -> Product could not be saved";
            }
            
        }
    }
}
