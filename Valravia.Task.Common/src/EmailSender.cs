/*
 * Delivers queued email from the database as a scheduled task. Each run loads every Email row not
 * yet marked sent and sends the rows in parallel. Each message is built from the row's
 * semicolon-separated address fields and sent over SMTP. Only rows whose send succeeds get the
 * sent flag and time set on the tracked entity. A single SaveChanges at the end then writes those
 * flags back through the same context.
 */
using System;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using Valravia.Logger;
using Valravia.Task.Common.Entity;
using Valravia.Task.Scheduler;

namespace Valravia.Task.Common
{
    public class EmailSender:Scheduler.Task
    {

        protected override void Execute()
        {
            using (var context = new EmailContext())
            {
                // The query is deferred, so it runs only when Parallel.ForEach enumerates it. The
                // rows come back tracked by this context, which lets the later SaveChanges see the
                // flag changes.
                var mails = context.Emails.Where(p => !p.IsSent);
                Parallel.ForEach(mails, p =>
                                         {
                                             try
                                             {
                                                 // Exceptions thrown while building or sending the
                                                 // message, such as a malformed From address or an
                                                 // unreachable server, skip the flag updates and leave
                                                 // the row unsent for the next run.
                                                 SendEmailInternal(p);
                                                 // These two assignments run only after
                                                 // SendEmailInternal returns without throwing, so a
                                                 // failed send leaves the row's IsSent false.
                                                 p.IsSent = true;
                                                 p.SentTime = DateTime.Now;
                                                 Log.Info(Name, "Email [{0}] has been sent and is about to be marked as sent.", p.Subject);
                                             }
                                             catch (Exception ex)
                                             {
                                                 // The error is logged and the loop continues, so one
                                                 // bad row does not stop the other sends.
                                                 Log.Exception(Name, ex);
                                             }
                                         });

                try
                {
                    // Nothing is written until every send has finished. If saving fails, none of
                    // this run's flags are stored, and the count is the number of changed entries,
                    // one per successfully sent row.
                    var count = context.SaveChanges();

                    if (count > 0)
                    {
                        Log.Info(Name, "{0} email(s) have been sent and saved.", count);
                    }
                }
                catch (Exception ex)
                {
                    Log.Exception(Name, ex);
                }
            }
        }

        private void SendEmailInternal(Email mail)
        {
            var msg = new MailMessage();
            msg.From = new MailAddress(mail.From);
            // Entries without '@' are dropped. For example, "a@x;;b" adds only "a@x", because the
            // empty entry and "b" fail the check.
            foreach (var s in mail.To.Split(';'))
            {
                if (s.Contains('@'))
                    msg.To.Add(s);
            }
            // A null field is skipped. An empty string splits into one empty entry, which the '@'
            // check also skips.
            if (mail.Cc != null)
            {
                foreach (var s in mail.Cc.Split(';'))
                {
                    if (s.Contains('@'))
                        msg.CC.Add(s);
                }
            }
            if (mail.Bcc != null)
            {
                foreach (var s in mail.Bcc.Split(';'))
                {
                    if (s.Contains('@'))
                        msg.Bcc.Add(s);
                }
            }
            if (mail.ReplyTo != null)
            {
                foreach (var s in mail.ReplyTo.Split(';'))
                {
                    if (s.Contains('@'))
                        msg.ReplyToList.Add(s);
                }
            }
            msg.SubjectEncoding = System.Text.Encoding.UTF8;
            msg.Subject = mail.Subject;
            msg.BodyEncoding = System.Text.Encoding.UTF8;
            msg.IsBodyHtml = true;
            msg.Body = mail.Body;
            // Reverses the (int) cast that SmtpHelper applies when storing the priority.
            msg.Priority = (MailPriority)mail.Priority;

            try
            {
                using (var client = new SmtpClient(Bag.SmtpServer))
                    client.Send(msg);
            }
            catch (Exception ex)
            {
                // The message is logged and the exception rethrown, so the caller's catch also
                // logs it and skips flagging the row as sent.
                Log.Info("Smtp", ex.Message);
                throw;
            }
        }
    }
}
