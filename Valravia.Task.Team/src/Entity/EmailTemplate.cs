using System;

namespace Valravia.Task.Team.Entity
{
    /// <summary>
    /// A mail built by the notifier before SmtpHelper queues it; addresses are joined with ';'.
    /// </summary>
    public class EmailTemplate
    {
        public DateTime CreatedTime { get; set; }

        public string From { get; set; }

        public string To { get; set; }

        public string Cc { get; set; }

        public string Bcc { get; set; }

        public string ReplyTo { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }
    }
}
