namespace VallaLio.Business.Mailing.Tests
{
    using System.Data.Entity;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using SqlServerStandIn;
    using VallaLio.Business.Mailing.Data.Context;
    using Xunit;

    public class MailingContextTests
    {
        [ModuleInitializer]
        internal static void ConfigureStandIn()
        {
            DbConfiguration.SetConfiguration(new StandInConfiguration());
        }

        [Fact]
        public void QueriesTheSetsInSchemaMlgWithSingularTableNames()
        {
            Database.SetInitializer<MailingContext>(null);
            using (var context = new MailingContext())
            {
                var sql = context.MailDelivery.Where(d => d.Sent == null).Include(d => d.Contact).ToString();

                Assert.Contains("FROM  [Mlg].[MailDelivery]", sql);
                Assert.Contains("JOIN [Mlg].[MailContact]", sql);
            }
        }
    }
}
