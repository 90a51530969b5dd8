/*
 * Configures migrations for MailingContext with automatic migrations off, so every model change
 * needs an explicit migration class. After each update, Seed runs the base seeding and then the
 * core initializer.
 */
namespace VallaLio.Business.Mailing.Migrations
{
    using VallaLio.Business.Mailing.Data.Context;
    using System.Data.Entity;
    using System.Data.Entity.Migrations;
    using System.Diagnostics.CodeAnalysis;

    [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1649:FileNameMustMatchTypeName")]
    public sealed class Configuration : DbMigrationsConfiguration<MailingContext>
    {
        public Configuration()
        {
            this.AutomaticMigrationsEnabled = false;
            // Measured in seconds, this gives each migration command up to five minutes.
            this.CommandTimeout = 300;
        }

        protected override void Seed(MailingContext context)
        {
            base.Seed(context);

            VallaLio.Business.Mailing.Data.Context.MailingContextCoreInitializer.Seed(context);
        }
    }
}
