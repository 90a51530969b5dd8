/*
 * Recipient entity: an address in To, free-form Data, AppCode, Language of at most 255 characters,
 * and an optional ConsumerId.
 */
namespace VallaLio.Business.Mailing.Domain.MailingContext
{
    using System.ComponentModel.DataAnnotations;

    public class MailContact
    {
        public int Id { get; set; }

        public string To { get; set; }

        public string Data { get; set; }

        public string AppCode { get; set; }

        [MaxLength(255)]
        public string Language { get; set; }

        public int? ConsumerId { get; set; }
    }
}
