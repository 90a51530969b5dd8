/*
 * Message entity with an Id and two text fields, Assunto and Mensagem.
 */
namespace VallaLio.Business.Mailing.Domain.MailingContext
{
    public class MailMessage
    {
        public int Id { get; set; }

        public string Assunto { get; set; }

        public string Mensagem { get; set; }
    }
}
