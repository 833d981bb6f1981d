/*
 * Drives registration, login and log-off through Visitor, which posts each page's form as a
 * browser would. Each test checks the redirect the shop answers with, and reads the Customers
 * table through Db. Every test makes its own email with Shop.Unique, so tests share one database
 * without clashing.
 */
using Xunit;

namespace Seltevan.Tests
{
    public class AccountTests
    {
        [Fact]
        public void RegisterThenLogInLandsOnTheHomePage()
        {
            var email = Shop.Unique("r") + "@example.com";
            var visitor = new Visitor().Register("Ann", email, "pw", "pw");
            Assert.Equal("/login.aspx", visitor.Location);
            // Registration alone gives type "user"; admins exist only through the SQL update in
            // Shop.SignedIn.
            Assert.Equal("user", Db.Scalar("SELECT \"type\" FROM \"Customers\" WHERE \"Email\" = @p0", email));
            Assert.NotEqual("pw", Db.Scalar("SELECT \"Password\" FROM \"Customers\" WHERE \"Email\" = @p0", email));
            visitor.LogIn(email, "pw");
            Assert.Equal("/Default.aspx", visitor.Location);
        }

        [Fact]
        public void RegistrationRefusesMissingFieldsOtherPasswordsAndUsedEmail()
        {
            // SignedIn has registered this email, so it is already taken.
            var used = Shop.SignedIn().Email;
            var fresh = Shop.Unique("r") + "@example.com";
            var cases = new[]
            {
                new[] { "", fresh, "pw", "pw", "First Name cannot be empty" },
                new[] { "Ann", fresh, "pw", "other", "Password and confirm password" },
                new[] { "Ann", used, "pw", "pw", "Email already exist." },
            };
            foreach (var c in cases)
            {
                Assert.Contains(c[4], new Visitor().Register(c[0], c[1], c[2], c[3]).Errors);
            }
            // The fresh email is used only by the first two cases, so 0 rows shows that neither a
            // missing name nor mismatched passwords saved it; the used email must still have
            // exactly its one row.
            Assert.Equal(0, Db.Count("SELECT count(*) FROM \"Customers\" WHERE \"Email\" = @p0", fresh));
            Assert.Equal(1, Db.Count("SELECT count(*) FROM \"Customers\" WHERE \"Email\" = @p0", used));
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            var email = Shop.SignedIn().Email;
            var visitor = new Visitor().LogIn(email, "wrong");
            // A null Location means no redirect: the login page was shown again with its errors.
            Assert.Null(visitor.Location);
            Assert.Contains("Either user name or password are invalid", visitor.Errors);
        }

        [Fact]
        public void AdminLandsOnAddProduct()
        {
            var email = Shop.SignedIn("admin").Email;
            var visitor = new Visitor().LogIn(email, "pw");
            Assert.Equal("/addproduct.aspx", visitor.Location);
        }

        [Fact]
        public void LogOffForgetsTheCustomer()
        {
            var visitor = Shop.SignedIn();
            // A null Location means checkout opened without a redirect, so the visitor is signed
            // in.
            Assert.Null(visitor.Get("checkout.aspx").Location);
            visitor.Get("login.aspx?param=logoff");
            Assert.Equal("/login.aspx", visitor.Get("checkout.aspx").Location);
        }
    }
}
