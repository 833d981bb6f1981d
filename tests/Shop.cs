using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Seltevan.Tests
{
    // A visitor of the shop started by ./shop: its own cookies, and postbacks as a browser sends them.
    class Visitor
    {
        public const string Form = "ctl00$ContentPlaceHolder1$";
        /// <summary>
        /// Redirects are not followed, so a redirect's target stays in Location for tests to check;
        /// the cookie container keeps this visitor's session from call to call.
        /// </summary>
        readonly HttpClient http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() })
        {
            BaseAddress = new Uri("http://127.0.0.1:8080/")
        };
        public HttpStatusCode Status;
        public string Location, Body, Email;

        public string Errors
        {
            // The text between the first errorList"> and the next </div>, or "" when there is
            // none; Singleline lets the match span several lines of messages.
            get { return Regex.Match(Body, "errorList\">(.*?)</div>", RegexOptions.Singleline).Groups[1].Value; }
        }

        public Visitor Get(string path)
        {
            return Send(new HttpRequestMessage(HttpMethod.Get, path));
        }

        // Opens the page and posts its form back with its text and hidden inputs, changed by the name/value pairs given;
        // a name "@x" uploads a file named by its value.
        public Visitor Post(string path, params string[] fields)
        {
            // This GET replaces Body, so the form is read as the server renders it now, with fresh
            // view state.
            Get(path);
            // Only named hidden, text and password inputs are kept, so buttons, selects and
            // checkboxes are sent only when given in fields; a name that appears twice makes
            // ToDictionary throw.
            var values = Regex.Matches(Body, "<input[^>]*>").Cast<Match>().Select(m => m.Value)
                .Where(tag => Regex.IsMatch(tag, "type=\"(hidden|text|password)\"") && tag.Contains("name="))
                .ToDictionary(tag => Attribute(tag, "name"), tag => WebUtility.HtmlDecode(Attribute(tag, "value")));
            // fields are name/value pairs that override or add to the page's values; an odd count
            // throws IndexOutOfRangeException on the last name.
            for (int i = 0; i < fields.Length; i += 2)
                values[fields[i]] = fields[i + 1];
            // With no "@" name the post is url-encoded; otherwise every field goes into one
            // multipart body.
            if (!values.Keys.Any(name => name.StartsWith("@")))
                return Send(new HttpRequestMessage(HttpMethod.Post, path) { Content = new FormUrlEncodedContent(values) });
            var multipart = new MultipartFormDataContent();
            foreach (var field in values)
            {
                if (!field.Key.StartsWith("@"))
                {
                    multipart.Add(new StringContent(field.Value), field.Key);
                    continue;
                }
                // The file's bytes are "image " plus its file name, e.g. "image hat.png"; the "@"
                // is dropped from the field name.
                var file = new ByteArrayContent(Encoding.ASCII.GetBytes("image " + field.Value));
                file.Headers.ContentType = new MediaTypeHeaderValue("image/png");
                multipart.Add(file, field.Key.Substring(1), field.Value);
            }
            return Send(new HttpRequestMessage(HttpMethod.Post, path) { Content = multipart });
        }

        public Visitor Register(string firstName, string email, string password, string confirmPassword)
        {
            return Post("Registration.aspx", Form + "userFNameTxt", firstName, Form + "userEmailTxt", email,
                Form + "passwordTxt", password, Form + "rePasswordTxt", confirmPassword, Form + "registerButton", "Register");
        }

        public Visitor LogIn(string email, string password)
        {
            return Post("login.aspx", Form + "userNameTxt", email, Form + "passwordTxt", password, Form + "loginBtn", "Log in");
        }

        // The name of the first input whose name ends with id, after text on the page.
        public string InputAfter(string text, string id)
        {
            // Cuts Body at the first occurrence of text and returns the first name ending in id
            // after it, e.g. a name ending addToCartID that follows a product's name. Absent text
            // gives IndexOf -1 and Substring throws; no match gives "".
            return Regex.Match(Body.Substring(Body.IndexOf(text)), "name=\"([^\"]*" + Regex.Escape(id) + ")\"").Groups[1].Value;
        }

        Visitor Send(HttpRequestMessage request)
        {
            // Blocks on the async calls; each response overwrites Status, Location and Body.
            var response = http.SendAsync(request).Result;
            Status = response.StatusCode;
            // OriginalString keeps a relative target such as "/login.aspx" as the server sent it.
            Location = response.Headers.Location == null ? null : response.Headers.Location.OriginalString;
            Body = response.Content.ReadAsStringAsync().Result;
            return this;
        }

        static string Attribute(string tag, string name)
        {
            // The leading space keeps e.g. " name=" from matching inside another attribute such as
            // data-name; a missing attribute gives "".
            return Regex.Match(tag, " " + name + "=\"([^\"]*)\"").Groups[1].Value;
        }
    }

    static class Shop
    {
        public static string Unique(string prefix)
        {
            // Adds the first 8 hex digits of a new GUID, e.g. prefix "c" gives "c1a2b3c4d", so
            // names are very unlikely to repeat across runs.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        // A new customer who registered and logged in; type "admin" is set by SQL, as the README tells a shop owner.
        public static Visitor SignedIn(string type = "user")
        {
            var visitor = new Visitor { Email = Unique("c") + "@example.com" };
            visitor.Register("Ann", visitor.Email, "pw", "pw");
            // The type is set after registering and before logging in, so the login already sees
            // it; an admin then lands on the add-product page.
            Db.Scalar("UPDATE \"Customers\" SET \"type\" = @p0 WHERE \"Email\" = @p1", type, visitor.Email);
            return visitor.LogIn(visitor.Email, "pw");
        }

        public static int AddProduct(string name, int category, string description = "", string color = "")
        {
            // Price is fixed at 10; RETURNING makes the scalar the new id, and the cast needs it
            // to come back as a 32-bit integer.
            return (int)Db.Scalar("INSERT INTO \"Products\" (\"Name\", \"Description\", \"Color\", \"Price\", \"CategoryID\") VALUES (@p0, @p1, @p2, 10, @p3) RETURNING \"ProductID\"",
                name, description, color, category);
        }
    }

    static class Db
    {
        public static object Scalar(string sql, params object[] values)
        {
            // Each call opens and closes its own connection; values bind in order to @p0, @p1 and
            // so on.
            using (var connection = new NpgsqlConnection("Host=127.0.0.1;Database=seltevan;Username=seltevan;Password=seltevan"))
            {
                connection.Open();
                var command = new NpgsqlCommand(sql, connection);
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i]);
                // ExecuteScalar gives the first column of the first row, or null when no row comes
                // back.
                return command.ExecuteScalar();
            }
        }

        public static long Count(string sql, params object[] values)
        {
            // count(*) returns a PostgreSQL bigint, which Convert turns into a long.
            return Convert.ToInt64(Scalar(sql, values));
        }
    }
}
