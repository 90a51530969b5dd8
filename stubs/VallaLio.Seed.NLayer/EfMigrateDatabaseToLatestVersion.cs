// Stand-in for EfMigrateDatabaseToLatestVersion of VallaLio.Seed.NLayer, the maker's shared
// framework, which is not available here: EF's MigrateDatabaseToLatestVersion under that name.
namespace VallaLio.Seed.NLayer.Data.EntityFramework
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;

    public class EfMigrateDatabaseToLatestVersion<TContext, TMigrationsConfiguration> : MigrateDatabaseToLatestVersion<TContext, TMigrationsConfiguration>
        where TContext : DbContext
        where TMigrationsConfiguration : DbMigrationsConfiguration<TContext>, new()
    {
    }
}
