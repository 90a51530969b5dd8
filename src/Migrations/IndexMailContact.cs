/*
 * Creates the non-unique index __IX_MailContact_ConsumerId on Mlg.MailContact.ConsumerId in Up.
 * Down drops it by name, so both strings must match.
 */
namespace VallaLio.Business.Mailing.Migrations
{
    using System.Data.Entity.ModelConfiguration.Conventions;
    using System.Data.Entity.Migrations;
    
    public partial class IndexMailContact : DbMigration
    {
        public override void Up()
        {
            CreateIndex("Mlg.MailContact", "ConsumerId", name: "__IX_MailContact_ConsumerId");
        }
        
        public override void Down()
        {
            DropIndex("Mlg.MailContact", "__IX_MailContact_ConsumerId");
        }
    }
}
