/*
 * Checks the cart and payment through Visitor: products are added from the catalogue, quantities
 * are read back from cart.aspx, and payment is posted to checkout.aspx. Each test instance adds
 * two fresh products, a shirt in category 1 and boots in category 2, so cart rows can be found by
 * their unique names. Each test starts from a new Visitor with its own cookies and expects an
 * empty cart.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Seltevan.Tests
{
    public class CartTests
    {
        const string F = Visitor.Form;
        /// <summary>
        /// Shop.Unique gives names like "shirt1a2b3c4d", which match only this instance's products.
        /// </summary>
        readonly string shirt = Shop.Unique("shirt"), boots = Shop.Unique("boots");

        public CartTests()
        {
            Shop.AddProduct(shirt, 1);
            Shop.AddProduct(boots, 2);
        }

        static void AddToCart(Visitor visitor, string product)
        {
            // Presses the first addToCartID input that follows the product's name on the listing;
            // the product must be shown on Page1.aspx for this to find it.
            visitor.Post("Page1.aspx", visitor.Get("Page1.aspx").InputAfter(product, "addToCartID"), "Add to cart");
        }

        static string Quantity(Visitor visitor, string product)
        {
            // Reads the first text input after the product's name on the cart page; null when the
            // product is not in the cart.
            var item = Regex.Match(visitor.Get("cart.aspx").Body, Regex.Escape(product) + "\\s*<input type=\"text\" value=\"(\\d*)\"");
            return item.Success ? item.Groups[1].Value : null;
        }

        static void SetQuantity(Visitor visitor, string product, string quantity)
        {
            // Fills the product's quantity box and presses Update cart in one post; the other
            // boxes keep the values the page showed.
            visitor.Post("cart.aspx", visitor.Get("cart.aspx").InputAfter(product, "txtQuantity"), quantity, F + "updateCartBtn", "Update cart");
        }

        static Visitor Pay(Visitor visitor, string card, string securityCode)
        {
            return visitor.Post("checkout.aspx", F + "userFNameTxt", "Ann", F + "userEmailTxt", visitor.Email, F + "creditCardNoTxt", card,
                F + "securityCodeTxt", securityCode, F + "monthDropDownList", "3", F + "yearDropDownList", "2027", F + "payButton", "Pay");
        }

        [Fact]
        public void AddingToTheCartCountsQuantities()
        {
            var visitor = new Visitor();
            AddToCart(visitor, shirt);
            AddToCart(visitor, shirt);
            AddToCart(visitor, boots);
            Assert.Equal("2", Quantity(visitor, shirt));
            Assert.Equal("1", Quantity(visitor, boots));
        }

        [Fact]
        public void ChangingAndRemovingShowInTheCart()
        {
            var visitor = new Visitor();
            AddToCart(visitor, shirt);
            AddToCart(visitor, boots);
            SetQuantity(visitor, shirt, "5");
            Assert.Equal("5", Quantity(visitor, shirt));
            visitor.Post("cart.aspx", visitor.Get("cart.aspx").InputAfter(boots, "remvoeITem"), "Remove");
            Assert.Null(Quantity(visitor, boots));
            Assert.Equal("5", Quantity(visitor, shirt));
        }

        [Fact]
        public void QuantityOfZeroOrTextIsLeftAsItWas()
        {
            var visitor = new Visitor();
            AddToCart(visitor, shirt);
            // 0 and non-numeric text are both refused, so the quantity stays at the 1 from the
            // single add.
            SetQuantity(visitor, shirt, "0");
            Assert.Equal("1", Quantity(visitor, shirt));
            SetQuantity(visitor, shirt, "two");
            Assert.Equal("1", Quantity(visitor, shirt));
        }

        [Fact]
        public void EmptyCartGoesToTheCatalogueAndCheckoutSignedOutToLogin()
        {
            var visitor = new Visitor();
            // An empty cart redirects to category 1.
            Assert.Equal("/Page1.aspx?cat=1", visitor.Get("cart.aspx").Location);
            AddToCart(visitor, shirt);
            // Checking out while signed out redirects to login.
            Assert.Equal("/login.aspx", visitor.Post("cart.aspx", F + "checkoutBtn", "Check out").Location);
        }

        [Fact]
        public void PaymentRefusesAnEmptyCardAndALongSecurityCode()
        {
            var visitor = Shop.SignedIn();
            AddToCart(visitor, shirt);
            var errors = Pay(visitor, "", "1234").Errors;
            Assert.Contains("Credit Card No cannot be empty.", errors);
            Assert.Contains("Security code length must be less then or equal to 3.", errors);
            // No order row may exist for this customer after the refused payment.
            Assert.Equal(0, Db.Count("SELECT count(*) FROM \"Orders\" o JOIN \"Customers\" c ON c.\"CustomerID\" = o.\"CustomerID\" WHERE c.\"Email\" = @p0", visitor.Email));
        }

        [Fact]
        public void PayingSavesTheOrderAndEmptiesTheCart()
        {
            var visitor = Shop.SignedIn();
            AddToCart(visitor, shirt);
            AddToCart(visitor, shirt);
            AddToCart(visitor, boots);
            Assert.Equal("/Success.aspx", Pay(visitor, "4111111111111111", "123").Location);
            const string ordered = "SELECT i.\"Quanitity\" FROM \"OrderItems\" i JOIN \"Orders\" o ON o.\"OrderID\" = i.\"OrderID\" "
                + "JOIN \"Customers\" c ON c.\"CustomerID\" = o.\"CustomerID\" JOIN \"Products\" p ON p.\"ProductID\" = i.\"ProductID\" "
                + "WHERE c.\"Email\" = @p0 AND p.\"Name\" = @p1 AND o.\"IsPaymentSucessful\"";
            // Two adds of the shirt must give one paid line with quantity 2; Scalar reads only the
            // first row.
            Assert.Equal(2, Db.Scalar(ordered, visitor.Email, shirt));
            Assert.Equal(1, Db.Scalar(ordered, visitor.Email, boots));
            // After payment the cart no longer lists either product.
            Assert.Null(Quantity(visitor, shirt));
            Assert.Null(Quantity(visitor, boots));
        }
    }
}
