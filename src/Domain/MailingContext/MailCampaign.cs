/*
 * Entity for a campaign that sends one MailMessage, linked by MessageId and the Message
 * navigation; only ExecuteFrom is required, while the end, execution and filter values may stay
 * null.
 */
namespace VallaLio.Business.Mailing.Domain.MailingContext
{
    using System;

    public class MailCampaign
    {
        public int Id { get; set; }

        public int MessageId { get; set; }

        public virtual MailMessage Message { get; set; }

        public DateTimeOffset ExecuteFrom { get; set; }

        public DateTimeOffset? ExecuteTo { get; set; }

        public DateTimeOffset? ExecutedTo { get; set; }

        public DateTimeOffset? FilterDate { get; set; }

        public DateTimeOffset? ExecutedAt { get; set; }

        public DateTimeOffset? Executed { get; set; }

        public string Filter { get; set; }
    }
}
