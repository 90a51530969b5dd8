/*
 * Log entry for a delivery: a status text, a required DateValue timestamp and a description.
 */
namespace VallaLio.Business.Mailing.Domain.MailingContext
{
    using System;

    public class MailDeliveryLog
    {
        public int Id { get; set; }

        public string DeliveryStatus { get; set; }

        public DateTimeOffset DateValue { get; set; }

        public string DeliveryDescription { get; set; }
    }
}
