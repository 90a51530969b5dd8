/*
 * Binds MailingContext to the migrations Configuration as the two type arguments of the
 * EfMigrateDatabaseToLatestVersion base, adding no behavior of its own beyond a public
 * parameterless constructor.
 */
namespace VallaLio.Business.Mailing.Data.Migrations
{
    using VallaLio.Business.Mailing.Data.Context;
    using System.Diagnostics.CodeAnalysis;
    using System.Data.Entity.Migrations;
    using VallaLio.Seed.NLayer.Data.EntityFramework;
    using VallaLio.Business.Mailing.Migrations;

    [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1649:FileNameMustMatchTypeName")]
    public class MailingMigration : EfMigrateDatabaseToLatestVersion<MailingContext, Configuration>
    {
        public MailingMigration()
        {
        }
    }
}
