namespace VallaLio.Business.Mailing.Tests
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using SqlServerStandIn;
    using VallaLio.Business.Mailing.Data.Context;
    using VallaLio.Business.Mailing.Data.Migrations;
    using VallaLio.Business.Mailing.Migrations;
    using Xunit;

    public class MailingContextTests
    {
        [ModuleInitializer]
        internal static void ConfigureStandIn()
        {
            // EF accepts a code-based configuration only before its first context is used, which
            // is why this runs at module load rather than inside a test.
            DbConfiguration.SetConfiguration(new StandInConfiguration());
        }

        [Fact]
        public void QueriesTheSetsInSchemaMlgWithSingularTableNames()
        {
            // With no initializer the context leaves the database alone, so ToString only
            // generates SQL.
            Database.SetInitializer<MailingContext>(null);
            using (var context = new MailingContext())
            {
                var sql = context.MailDelivery.Where(d => d.Sent == null).Include(d => d.Contact).ToString();

                // The two spaces after FROM match the spacing in the SQL text that EF generates.
                Assert.Contains("FROM  [Mlg].[MailDelivery]", sql);
                Assert.Contains("JOIN [Mlg].[MailContact]", sql);
            }
        }

        [Fact]
        public void MailingMigrationAppliesTheMigrationsInOrder()
        {
            Database.SetInitializer(new MailingMigration());
            // Statements is static, so it is cleared first to hold only this run's SQL.
            StandInConnection.Statements.Clear();
            using (var context = new MailingContext())
            {
                context.Database.Initialize(force: true);
            }

            var statements = StandInConnection.Statements;
            // Splitting on single quotes makes element 1 the first literal, the migration id: from
            // VALUES (N'201707061334139_InitialCreate', ...) it yields
            // 201707061334139_InitialCreate.
            var history = statements.Where(s => s.StartsWith("INSERT [Mlg].[__MigrationHistory]")).Select(s => s.Split('\'')[1]);
            // The order is checked as well, matching the ascending timestamps of the ids.
            Assert.Equal(new[] { "201707061334139_InitialCreate", "201908060032016_IndexMailContact", "202010281841529_AddDeliveryDataProperty" }, history);
            Assert.Contains(statements, s => s.StartsWith("CREATE TABLE [Mlg].[MailContact]") && s.Contains("[AppCode] [nvarchar](255)") && s.Contains("[ConsumerId] [int]"));
            foreach (var index in new[] { "__IX_MailDelivery_Planned", "__IX_MailContact_To", "__IX_MailContact_AppCode", "__IX_MailContact_ConsumerId" })
            {
                Assert.Contains(statements, s => s.StartsWith("CREATE INDEX [" + index + "]"));
            }

            Assert.Contains("ALTER TABLE [Mlg].[MailDelivery] ADD [DeliveryData] [nvarchar](max)", statements);
            // No statement may contain CASCADE, so no foreign key is created with cascading
            // delete.
            Assert.DoesNotContain(statements, s => s.Contains("CASCADE"));
        }

        [Fact]
        public void ScriptsUpToAChosenMigration()
        {
            var scripter = new MigratorScriptingDecorator(new DbMigrator(new Configuration()));

            // The target is named without its timestamp prefix; the script must stop after
            // IndexMailContact, so the later DeliveryData column is absent, and an unknown name
            // throws MigrationsException.
            var script = scripter.ScriptUpdate(null, "IndexMailContact");

            Assert.Contains("CREATE INDEX [__IX_MailContact_ConsumerId]", script);
            Assert.DoesNotContain("DeliveryData", script);
            Assert.Throws<MigrationsException>(() => scripter.ScriptUpdate(null, "NoSuchMigration"));
        }
    }
}
