/*
 * Checks the catalogue page for category filtering, the all-categories listing and search, using
 * two fresh products made for each test with separate categories, descriptions and colours. Each
 * search term appears in just one of them, so finding one product and not the other shows which
 * field was searched.
 */
using Xunit;

namespace Seltevan.Tests
{
    public class CatalogueTests
    {
        readonly string shirt = Shop.Unique("shirt"), boots = Shop.Unique("boots");

        public CatalogueTests()
        {
            Shop.AddProduct(shirt, 1, "soft cotton", "crimson");
            Shop.AddProduct(boots, 2, "tough leather", "navy");
        }

        [Fact]
        public void CategoryPageListsOnlyItsProducts()
        {
            var page = new Visitor().Get("Page1.aspx?cat=2");
            // Category 2 is headed Shoes and lists only the boots.
            Assert.Contains(">Shoes</h1>", page.Body);
            Assert.Contains(boots, page.Body);
            Assert.DoesNotContain(shirt, page.Body);
        }

        [Fact]
        public void AllCategoriesPageListsAll()
        {
            var page = new Visitor().Get("Page1.aspx");
            Assert.Contains(">All Categories</h1>", page.Body);
            Assert.Contains(boots, page.Body);
            Assert.Contains(shirt, page.Body);
        }

        [Fact]
        public void SearchFindsByDescriptionAndByColour()
        {
            // "+" stands for a space in the query, so the search is for "tough leather", which
            // only the boots' description holds.
            var byDescription = new Visitor().Get("Page1.aspx?q=tough+leather");
            Assert.Contains(boots, byDescription.Body);
            Assert.DoesNotContain(shirt, byDescription.Body);
            var byColour = new Visitor().Get("Page1.aspx?q=crimson");
            Assert.Contains(shirt, byColour.Body);
            Assert.DoesNotContain(boots, byColour.Body);
        }

        [Fact]
        public void SearchBoxLandsOnTheResults()
        {
            // Posts the master page's search box as the event target, with the term as its value;
            // the shop must answer with a redirect to the results page.
            var visitor = new Visitor().Post("Default.aspx", "__EVENTTARGET", "ctl00$SearchBox", "ctl00$SearchBox", "crimson");
            Assert.Equal("/Page1.aspx?q=crimson", visitor.Location);
        }
    }
}
