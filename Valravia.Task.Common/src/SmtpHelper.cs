/*
 * Queues email instead of sending it. Each call stores one Email row, with its address lists
 * joined by semicolons, for the scheduled sender to deliver later.
 */
#pragma warning disable 1591

using System;
using System.Linq;
using System.Net.Mail;
using Valravia.Task.Common.Entity;

// ReSharper disable CheckNamespace
namespace Valravia.Task.Common
// ReSharper restore CheckNamespace
{
    public static class SmtpHelper
    {
        /// <summary>
        /// Single-recipient shortcut that sends no copies, no reply-to, and uses normal priority.
        /// </summary>
        public static void SendEmail(string subject, string body, string from, string to)
        {
            SendEmail(subject, body, from, new[] { to }, null, null, null);
        }

        public static void SendEmail(
            string subject,
            string body,
            string from,
            string[] to,
            string[] cc = null,
            string[] bcc = null,
            string[] replyTo = null,
            MailPriority pri = MailPriority.Normal)
        {
            if (to == null) throw new ArgumentNullException("Email To cannot be null");
            // Null lists become empty arrays, so the stored field is "" rather than null. When
            // sent, "" splits into one empty entry, which has no '@' and is skipped.
            if (cc == null) cc = new string[0];
            if (bcc == null) bcc = new string[0];
            if (replyTo == null) replyTo = new string[0];
            using (var context = new EmailContext())
            {
                context.Emails.Add(new Email
                                      {
                                          CreatedTime = DateTime.Now,
                                          Subject = subject,
                                          Body = body,
                                          From = from,
                                          To = string.Join(";", to),
                                          Cc = string.Join(";", cc),
                                          Bcc = string.Join(";", bcc),
                                          ReplyTo = string.Join(";", replyTo),
                                          Priority = (int)pri
                                      });
                // The row is persisted here, and the send itself happens in a later scheduler run.
                context.SaveChanges();
            }
        }
    }
}
