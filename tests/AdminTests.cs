/*
 * Works the admin pages as an admin made by Shop.SignedIn("admin"): adding, updating, deleting and
 * inspecting products, and sending everyone else to login. Forms are given as name/value pairs
 * under the content placeholder prefix F, and the image field is marked with "@" so Visitor.Post
 * uploads a small fake file. Results are checked on the listing pages, in the Upload folder and in
 * the Products table through Db.
 */
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Seltevan.Tests
{
    public class AdminTests
    {
        const string F = Visitor.Form;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test signs in a new admin.
        /// </summary>
        readonly Visitor admin = Shop.SignedIn("admin");

        static string[] ProductForm(string button, string name, string price, string category, string image)
        {
            // The first pair presses the button; the "@" name makes Visitor.Post send a multipart
            // upload whose file is named by image, e.g. "hat1a2b3c4d.png".
            return new[] { F + button, "Save", F + "proNameTxt", name, F + "proPriceTxt", price, F + "CategoryDropDownList", category, "@" + F + "proImageTxt", image };
        }

        // The GridView row of the product, as the index that its Delete link posts back.
        string Row(int id)
        {
            // Matches the label whose text is the id, e.g. lblID_3">57< for id 57, and returns
            // "3"; gives "" when the product is not on the page.
            return Regex.Match(admin.Get("Products.aspx").Body, "lblID_(\\d+)\">" + id + "<").Groups[1].Value;
        }

        [Fact]
        public void AddedProductIsListedWithItsImage()
        {
            var name = Shop.Unique("hat");
            admin.Post("addProduct.aspx", ProductForm("submitBtn", name, "15", "3", name + ".png"));
            Assert.Equal("/Products.aspx", admin.Location);
            Assert.Contains(name, admin.Get("Products.aspx").Body);
            // Category 3 shows the product with its uploaded image, and the cat=1 check shows it
            // is listed only under its own category.
            Assert.Contains("src=\"Upload/" + name + ".png\"", admin.Get("Page1.aspx?cat=3").Body);
            Assert.DoesNotContain(name, admin.Get("Page1.aspx?cat=1").Body);
            // Visitor.Post uploads "image " plus the file name as the file's bytes, so the served
            // file must hold that text.
            Assert.Equal("image " + name + ".png", admin.Get("Upload/" + name + ".png").Body);
        }

        [Fact]
        public void AddingWithoutAnImageFileOrWithTextPriceSavesNothing()
        {
            var name = Shop.Unique("hat");
            // No "@" field here, so the form is url-encoded with no file; both the missing image
            // and the text price must be reported on the same post.
            admin.Post("addProduct.aspx", F + "submitBtn", "Save", F + "proNameTxt", name, F + "proPriceTxt", "cheap", F + "CategoryDropDownList", "3");
            Assert.Contains("Image is required", admin.Errors);
            Assert.Contains("Price must be numeric.", admin.Errors);
            admin.Post("addProduct.aspx", ProductForm("submitBtn", name, "15", "3", name + ".aspx"));
            Assert.Contains("Invalid image file name", admin.Errors);
            // The refused .aspx name must not have been saved into Upload.
            Assert.Equal(HttpStatusCode.NotFound, admin.Get("Upload/" + name + ".aspx").Status);
            Assert.Equal(0, Db.Count("SELECT count(*) FROM \"Products\" WHERE \"Name\" = @p0", name));
        }

        [Fact]
        public void UpdateChangesNamePriceAndCategory()
        {
            var id = Shop.AddProduct(Shop.Unique("old"), 1);
            var name = Shop.Unique("new");
            admin.Post("UpdateProduct.aspx?id=" + id, ProductForm("updateProduct", name, "42", "2", name + ".png"));
            Assert.Equal("/Products.aspx", admin.Location);
            Assert.Equal(name + " 42 2", Db.Scalar("SELECT concat_ws(' ', \"Name\", \"Price\", \"CategoryID\") FROM \"Products\" WHERE \"ProductID\" = @p0", id));
        }

        [Fact]
        public void UpdatePostedAfterLogOffChangesNothing()
        {
            var name = Shop.Unique("kept");
            var page = "UpdateProduct.aspx?id=" + Shop.AddProduct(name, 1);
            var form = admin.Get(page).Body;
            // Pulls view state, event validation and the hidden product id from the form while
            // still signed in, so the later post carries a form opened before log-off. The regex
            // assumes name comes before value in each tag.
            var state = new[] { "__VIEWSTATE", "__EVENTVALIDATION", F + "hdfproductID" }
                .SelectMany(field => new[] { field, Regex.Match(form, "name=\"" + Regex.Escape(field) + "\"[^>]*value=\"([^\"]*)\"").Groups[1].Value });
            admin.Get("login.aspx?param=logoff");
            admin.Post(page, state.Concat(ProductForm("updateProduct", "changed", "1", "2", "x.png")).ToArray());
            Assert.Equal("/login.aspx", admin.Location);
            // The old name is still there, so the post after log-off changed nothing.
            Assert.Equal(1, Db.Count("SELECT count(*) FROM \"Products\" WHERE \"Name\" = @p0", name));
        }

        [Fact]
        public void DeleteRemovesTheProduct()
        {
            var id = Shop.AddProduct(Shop.Unique("gone"), 1);
            // Posts the GridView's Delete command as a postback event, with the row index that Row
            // reads from the listing.
            admin.Post("Products.aspx", "__EVENTTARGET", F + "gvTest", "__EVENTARGUMENT", "Delete$" + Row(id));
            Assert.Equal(0, Db.Count("SELECT count(*) FROM \"Products\" WHERE \"ProductID\" = @p0", id));
        }

        [Fact]
        public void MoreShowsTheProductId()
        {
            var id = Shop.AddProduct(Shop.Unique("more"), 1);
            // The first input ending in moreBtn after the id's label is that product's row button.
            admin.Post("Products.aspx", admin.Get("Products.aspx").InputAfter("\">" + id + "</span>", "moreBtn"), "More");
            Assert.Contains("alert('" + id + "');", admin.Body);
        }

        [Fact]
        public void AdminPagesSendSignedOutVisitorsAndCustomersToLogin()
        {
            var customer = Shop.SignedIn();
            // Both a signed-out visitor and a plain customer must be redirected to login from each
            // admin page.
            foreach (var page in new[] { "addProduct.aspx", "Products.aspx", "UpdateProduct.aspx?id=1" })
            {
                Assert.Equal("/login.aspx", new Visitor().Get(page).Location);
                Assert.Equal("/login.aspx", customer.Get(page).Location);
            }
        }
    }
}
