/*
 * Plain GETs of the home page and an information page must return 200 with the master page's
 * links, such as the catalogue, cart and log-off links.
 */
using System.Net;
using Xunit;

namespace Seltevan.Tests
{
    public class PagesTests
    {
        [Fact]
        public void HomePageShowsTheNavigation()
        {
            var home = new Visitor().Get("Default.aspx");
            Assert.Equal(HttpStatusCode.OK, home.Status);
            Assert.Contains("href=\"Page1.aspx?cat=1\"", home.Body);
            Assert.Contains("href=\"cart.aspx\"", home.Body);
            Assert.Contains("href=\"login.aspx?param=logoff\"", home.Body);
        }

        [Fact]
        public void InformationPageOpensOnTheMaster()
        {
            var page = new Visitor().Get("us-shipping.aspx");
            Assert.Equal(HttpStatusCode.OK, page.Status);
            Assert.Contains("<h1>US shipping</h1>", page.Body);
            // The privacy link comes from the master page, showing that the information page is
            // rendered inside it.
            Assert.Contains("href=\"privacy_policy.aspx\"", page.Body);
        }
    }
}
