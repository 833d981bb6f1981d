/*
 * Posts the contact and mailing-list forms and reads the mail relay's log to see which messages
 * went out. Each test puts a Shop.Unique name or email into its form so it can find, or rule out,
 * its own mail in a log that all tests share.
 */
using System;
using System.IO;
using Xunit;

namespace Seltevan.Tests
{
    public class MailTests
    {
        const string F = Visitor.Form;

        // The log of the mail relay that ./shop starts.
        static string Relay()
        {
            // The path climbs four folders from the test output directory to .run/mail.log; moving
            // the output folder breaks it.
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.run/mail.log"));
        }

        static Visitor Contact(string name, string email, string subject, string message)
        {
            return new Visitor().Post("contact.aspx", F + "proNameTxt", name, F + "proEmailTxt", email, F + "proSubjectTxt", subject,
                F + "proMessageTxt", message, F + "sendContact", "Send");
        }

        [Fact]
        public void ContactMessageReachesTheRelay()
        {
            var name = Shop.Unique("Bob");
            Contact(name, "bob@example.com", "Sizes", "Do you have the shirt in XL & XXL? " + name);
            // The subject carries the sender's unique name, which ties the mail to this test.
            Assert.Contains("Subject: Contact from -" + name, Relay());
            Assert.Contains("To: owner@shop.example", Relay());
            // The "&" in the message arrives as "&amp;", so the body is HTML-encoded.
            Assert.Contains("Do you have the shirt in XL &amp; XXL? " + name, Relay());
        }

        [Fact]
        public void ContactOrMailingListWithMissingFieldsOrBadEmailSendsNothing()
        {
            var name = Shop.Unique("Bob");
            var errors = Contact(name, "bob@", "", "Hello").Errors;
            Assert.Contains("Invalid Email format.", errors);
            Assert.Contains("Subject cannot be empty.", errors);
            // The unique name appears nowhere in the log, so the refused contact form sent no
            // mail.
            Assert.DoesNotContain(name, Relay());
            var email = Shop.Unique("m") + "@example.com";
            var visitor = new Visitor().Post("Mailing.aspx", F + "proNameTxt", "", F + "proEmailTxt", email, F + "sendContact", "Join");
            // A null Location means the form was shown again instead of redirecting.
            Assert.Null(visitor.Location);
            Assert.Contains("Name cannot be empty", visitor.Errors);
            Assert.DoesNotContain(email, Relay());
        }

        [Fact]
        public void JoiningTheMailingListSendsTheWelcome()
        {
            var email = Shop.Unique("m") + "@example.com";
            var visitor = new Visitor().Post("Mailing.aspx", F + "proNameTxt", "Cat & Co", F + "proEmailTxt", email, F + "sendContact", "Join");
            Assert.Equal("/Default.aspx", visitor.Location);
            Assert.Contains("To: " + email, Relay());
            // The name is HTML-encoded in the welcome as well.
            Assert.Contains("Dear Cat &amp; Co", Relay());
            Assert.Contains("you are now a member", Relay());
        }
    }
}
