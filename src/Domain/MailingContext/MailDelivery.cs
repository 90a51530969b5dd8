/*
 * Entity for one contact's delivery within a campaign, linked by ContactId and MailCampaignId and
 * their navigations, with optional Planned and Sent times, DeliveryData text and its log entries.
 */
namespace VallaLio.Business.Mailing.Domain.MailingContext
{
    using System;
    using System.Collections.Generic;

    public class MailDelivery
    {
        public int Id { get; set; }

        public int ContactId { get; set; }

        public virtual MailContact Contact { get; set; }

        public int MailCampaignId { get; set; }

        public virtual MailCampaign MailCampaign { get; set; }

        public DateTimeOffset? Planned { get; set; }

        public DateTimeOffset? Sent { get; set; }

        public string DeliveryData { get; set; }

        public virtual ICollection<MailDeliveryLog> MailDeliveryLog { get; set; }
    }
}
