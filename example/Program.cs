namespace VallaLio.Business.Mailing.Example
{
    using System;
    using System.Data.Entity;
    using SqlServerStandIn;
    using VallaLio.Business.Mailing.Data.Context;
    using VallaLio.Business.Mailing.Data.Migrations;

    public static class Program
    {
        public static void Main()
        {
            // No SQL Server here: the stand-in records the statements instead of running them.
            DbConfiguration.SetConfiguration(new StandInConfiguration());

            // The initializer has to be set before the context is built; force: true makes
            // Initialize run it even if EF already initialized this context in the process.
            Database.SetInitializer(new MailingMigration());
            using (var context = new MailingContext())
            {
                context.Database.Initialize(force: true);
            }

            foreach (var statement in StandInConnection.Statements)
            {
                Console.WriteLine(statement);
                // A blank line separates statements.
                Console.WriteLine();
            }
        }
    }
}
