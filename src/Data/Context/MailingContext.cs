/*
 * Describes the mailing data model for Entity Framework 6 code first. When EF builds the model,
 * OnModelCreating turns off table pluralizing and one-to-many cascade delete, places the tables in
 * the Mlg schema, and registers two fluent configurations. Those configurations add single-column,
 * non-unique indexes whose names come from EfContextBase.GenerateIndexName. The static initializer
 * is the seeding entry point that the migrations Configuration calls.
 */
namespace VallaLio.Business.Mailing.Data.Context
{
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration.Conventions;
    using VallaLio.Seed.NLayer.Data.EntityFramework;
    using VallaLio.Business.Mailing.Domain.MailingContext;
    using System.Data.Entity.Infrastructure;
    using System.Diagnostics.CodeAnalysis;
    using System.Data.Entity.Infrastructure.Annotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Each table takes its entity class name without pluralizing, so the MailDelivery set maps to
    /// Mlg.MailDelivery, the table the migrations alter.
    /// </summary>
    [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1649:FileNameMustMatchTypeName")]
    [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1402:FileMayOnlyContainASingleClass")]
    [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1403:FileMayOnlyContainASingleNamespace")]
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1600:ElementsMustBeDocumented")]
    public class MailingContext : EfContextBase
    {

        ////--- Mailing Area Core

        public DbSet<MailContact> MailContact { get; set; }

        public DbSet<MailMessage> MailMessage { get; set; }

        public DbSet<MailDelivery> MailDelivery { get; set; }

        public DbSet<MailDeliveryLog> MailDeliveryLog { get; set; }

        public DbSet<MailCampaign> MailCampaign { get; set; }

        /// <summary>
        /// EF runs this once per context type when it first builds the model, then caches the
        /// result. Any rule changed here needs a matching migration, because automatic migrations
        /// are disabled.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            #region Reglas Generales por Convención  

            //// Para que al crear la BD no ponga las tablas en ingles plural
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();

            // Required one-to-many relationships get no ON DELETE CASCADE, so deleting a parent
            // row that still has dependents fails until those dependents are removed first.
            modelBuilder.Conventions.Remove<OneToManyCascadeDeleteConvention>();

            // Tables without an explicit schema go to Mlg, and the migrations address tables as
            // Mlg.MailContact and Mlg.MailDelivery, so changing this schema also needs a
            // migration.
            modelBuilder.HasDefaultSchema("Mlg");
            #endregion
            #region Reglas de Fluent Api

            modelBuilder.Configurations.Add(new MailDeliveryConfiguration());
            modelBuilder.Configurations.Add(new MailContactConfiguration());

            #endregion
            base.OnModelCreating(modelBuilder);
        }
    }

    [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1402:FileMayOnlyContainASingleClass")]
    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder")]
    internal class MailDeliveryConfiguration : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<MailDelivery>
    {
        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1600:ElementsMustBeDocumented")]
        public MailDeliveryConfiguration()
        {
            this.Property(e => e.Planned)
                .HasColumnAnnotation(
                    IndexAnnotation.AnnotationName,
                    new IndexAnnotation(new IndexAttribute(EfContextBase.GenerateIndexName<MailDelivery>(x => x.Planned)) { IsUnique = false, Order = 1 }));
        }
    }

    [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1402:FileMayOnlyContainASingleClass")]
    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder")]
    internal class MailContactConfiguration : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<MailContact>
    {
        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1600:ElementsMustBeDocumented")]
        public MailContactConfiguration()
        {
            // The 255 limit lets the column carry an index: unbounded, it would map to a
            // max-length string type, which SQL Server does not accept as an index key. Longer
            // values fail EF validation on save.
            this.Property(t => t.To).HasMaxLength(255);
            this.Property(e => e.To)
                .HasColumnAnnotation(
                    IndexAnnotation.AnnotationName,
                    new IndexAnnotation(new IndexAttribute(EfContextBase.GenerateIndexName<MailContact>(x => x.To)) { IsUnique = false, Order = 1 }));

            this.Property(t => t.AppCode).HasMaxLength(255);
            this.Property(e => e.AppCode)
                .HasColumnAnnotation(
                    IndexAnnotation.AnnotationName,
                    new IndexAnnotation(new IndexAttribute(EfContextBase.GenerateIndexName<MailContact>(x => x.AppCode)) { IsUnique = false, Order = 1 }));

            this.Property(e => e.ConsumerId)
                .HasColumnAnnotation(
                    IndexAnnotation.AnnotationName,
                    new IndexAnnotation(new IndexAttribute(EfContextBase.GenerateIndexName<MailContact>(x => x.ConsumerId)) { IsUnique = false, Order = 1 }));
        }
    }

    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder")]
    public static class MailingContextCoreInitializer
    {
        /// <summary>
        /// EF runs the migrations Seed after every database update, not only on creation, so
        /// anything added here must tolerate running again, for example by using AddOrUpdate.
        /// </summary>
        public static void Seed(MailingContext context)
        {
        }
    }

}
