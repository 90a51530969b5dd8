/*
 * Adds a nullable, unbounded DeliveryData text column to Mlg.MailDelivery in Up. Down drops it
 * again, discarding any values stored in it.
 */
namespace VallaLio.Business.Mailing.Migrations
{
    using System;
    using System.Data.Entity.ModelConfiguration.Conventions;
    using System.Data.Entity.Migrations;
    
    public partial class AddDeliveryDataProperty : DbMigration
    {
        public override void Up()
        {
            AddColumn("Mlg.MailDelivery", "DeliveryData", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("Mlg.MailDelivery", "DeliveryData");
        }
    }
}
