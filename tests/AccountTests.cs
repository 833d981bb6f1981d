using Xunit;

namespace Seltevan.Tests
{
    public class AccountTests
    {
        const string F = Visitor.Form;

        [Fact]
        public void RegisterThenLogInLandsOnTheHomePage()
        {
            var email = Shop.Unique("r") + "@example.com";
            var visitor = new Visitor().Post("Registration.aspx", F + "userFNameTxt", "Ann", F + "userEmailTxt", email,
                F + "passwordTxt", "pw", F + "rePasswordTxt", "pw", F + "registerButton", "Register");
            Assert.Equal("/login.aspx", visitor.Location);
            Assert.Equal("user", Db.Scalar("SELECT \"type\" FROM \"Customers\" WHERE \"Email\" = @p0", email));
            visitor.Post("login.aspx", F + "userNameTxt", email, F + "passwordTxt", "pw", F + "loginBtn", "Log in");
            Assert.Equal("/Default.aspx", visitor.Location);
        }

        [Fact]
        public void RegistrationRefusesMissingFieldsOtherPasswordsAndUsedEmail()
        {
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
                var visitor = new Visitor().Post("Registration.aspx", F + "userFNameTxt", c[0], F + "userEmailTxt", c[1],
                    F + "passwordTxt", c[2], F + "rePasswordTxt", c[3], F + "registerButton", "Register");
                Assert.Contains(c[4], visitor.Errors);
            }
            Assert.Equal(0, Db.Count("SELECT count(*) FROM \"Customers\" WHERE \"Email\" = @p0", fresh));
            Assert.Equal(1, Db.Count("SELECT count(*) FROM \"Customers\" WHERE \"Email\" = @p0", used));
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            var email = Shop.SignedIn().Email;
            var visitor = new Visitor().Post("login.aspx", F + "userNameTxt", email, F + "passwordTxt", "wrong", F + "loginBtn", "Log in");
            Assert.Null(visitor.Location);
            Assert.Contains("Either user name or password are invalid", visitor.Errors);
        }

        [Fact]
        public void AdminLandsOnAddProduct()
        {
            var email = Shop.SignedIn("admin").Email;
            var visitor = new Visitor().Post("login.aspx", F + "userNameTxt", email, F + "passwordTxt", "pw", F + "loginBtn", "Log in");
            Assert.Equal("/addproduct.aspx", visitor.Location);
        }

        [Fact]
        public void LogOffForgetsTheCustomer()
        {
            var visitor = Shop.SignedIn();
            Assert.Null(visitor.Get("checkout.aspx").Location);
            visitor.Get("login.aspx?param=logoff");
            Assert.Equal("/login.aspx", visitor.Get("checkout.aspx").Location);
        }
    }
}
