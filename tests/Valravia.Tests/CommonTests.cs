using System;
using System.Dynamic;
using System.Linq;
using System.Net.Mail;
using Valravia.Task.Common;
using Valravia.Task.Common.Entity;
using Xunit;

namespace Valravia.Tests
{
    public class CommonTests : DatabaseTest
    {
        [Fact]
        public void SendEmail_QueuesOneRowWithTheListsJoined()
        {
            // The null Bcc is stored as an empty string, as the assertions below show.
            SmtpHelper.SendEmail("Subject", "Body", "from@example.com", new[] { "a@example.com", "b@example.com" }, new[] { "c@example.com" }, null, new[] { "r@example.com" }, MailPriority.High);
            // The short overload takes one To address and leaves the priority at Normal.
            SmtpHelper.SendEmail("Second", "Body", "from@example.com", "d@example.com");

            using (var db = new EmailContext())
            {
                var mails = db.Emails.OrderBy(p => p.EmailId).ToList();
                // SendEmail only queues rows, with IsSent false. Nothing is sent until EmailSender
                // runs.
                Assert.Equal(2, mails.Count);
                Assert.Equal("a@example.com;b@example.com", mails[0].To);
                Assert.Equal("c@example.com", mails[0].Cc);
                Assert.Equal("", mails[0].Bcc);
                Assert.Equal("r@example.com", mails[0].ReplyTo);
                Assert.Equal((int)MailPriority.High, mails[0].Priority);
                Assert.False(mails[0].IsSent);
                Assert.Equal("d@example.com", mails[1].To);
                Assert.Equal("", mails[1].Cc);
                Assert.Equal((int)MailPriority.Normal, mails[1].Priority);
            }
        }

        [Fact]
        public void SendEmail_WithoutToThrowsAndQueuesNothing()
        {
            // The cast selects the array overload. Its null To has to throw before any row is
            // queued.
            Assert.Throws<ArgumentNullException>(() => SmtpHelper.SendEmail("Subject", "Body", "from@example.com", (string[])null));

            using (var db = new EmailContext())
            {
                Assert.Equal(0, db.Emails.Count());
            }
        }

        [Fact]
        public void EmailSender_SendsEachUnsentMailToEveryAddressAndMarksIt()
        {
            SmtpHelper.SendEmail("Review", "Body", "from@example.com", new[] { "a@example.com", "b@example.com" }, new[] { "c@example.com" }, new[] { "d@example.com" });
            using (var db = new EmailContext())
            {
                // This row is already sent. It shows the sender skips such rows: only one message
                // reaches the listener below.
                db.Emails.Add(new Email { CreatedTime = DateTime.Now, From = "from@example.com", To = "old@example.com", Subject = "Old", Body = "Body", IsSent = true });
                db.SaveChanges();
            }
            dynamic bag = new ExpandoObject();
            bag.SmtpServer = "127.0.0.1";

            // No server listens yet: the mail stays unsent for the next run.
            Execute(new EmailSender { Name = "EmailSender", Bag = bag });
            using (var db = new EmailContext())
            {
                Assert.False(db.Emails.Single(p => p.Subject == "Review").IsSent);
            }
            // Taken after the failed run, so SentTime has to come from the run below.
            var before = DateTime.Now;

            using (var smtp = new SmtpListener())
            {
                Execute(new EmailSender { Name = "EmailSender", Bag = bag });

                // One message carries To, Cc and Bcc together as recipients, and the old sent row
                // is not sent again.
                Assert.Equal(new[] { "a@example.com", "b@example.com", "c@example.com", "d@example.com" }, Assert.Single(smtp.Recipients).OrderBy(p => p));
            }
            using (var db = new EmailContext())
            {
                var mail = db.Emails.Single(p => p.Subject == "Review");
                Assert.True(mail.IsSent);
                // SentTime is stamped at the moment of sending, not when the row was queued.
                Assert.InRange(mail.SentTime.Value, before, DateTime.Now);
            }
        }
    }
}
