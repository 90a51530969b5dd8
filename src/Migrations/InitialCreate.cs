/*
 * Sets up the first mailing schema under Mlg. Up creates five tables: messages, campaigns that
 * each point to one message, contacts, deliveries that link one contact to one campaign, and log
 * rows that may point to a delivery. Down undoes Up in three passes: foreign keys first, then
 * indexes, then tables, so no table is dropped while another still references it. Each explicit
 * index name given in Up must match the name passed to DropIndex in Down.
 */
namespace VallaLio.Business.Mailing.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate : DbMigration
    {
        public override void Up()
        {
            // MessageId is required, so each campaign must reference an existing message. The
            // foreign key has no cascade delete, so a message that still has campaigns cannot be
            // deleted.
            CreateTable(
                "Mlg.MailCampaign",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        MessageId = c.Int(nullable: false),
                        ExecuteFrom = c.DateTimeOffset(nullable: false, precision: 7),
                        ExecuteTo = c.DateTimeOffset(precision: 7),
                        ExecutedTo = c.DateTimeOffset(precision: 7),
                        FilterDate = c.DateTimeOffset(precision: 7),
                        ExecutedAt = c.DateTimeOffset(precision: 7),
                        Executed = c.DateTimeOffset(precision: 7),
                        Filter = c.String(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("Mlg.MailMessage", t => t.MessageId)
                .Index(t => t.MessageId);
            
            // Planned and Sent are nullable, so a delivery row can exist before it is scheduled or
            // sent. Planned has a named index that Down drops by that same name.
            CreateTable(
                "Mlg.MailDelivery",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        ContactId = c.Int(nullable: false),
                        MailCampaignId = c.Int(nullable: false),
                        Planned = c.DateTimeOffset(precision: 7),
                        Sent = c.DateTimeOffset(precision: 7),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("Mlg.MailContact", t => t.ContactId)
                .ForeignKey("Mlg.MailCampaign", t => t.MailCampaignId)
                .Index(t => t.MailCampaignId)
                .Index(t => t.ContactId)
                .Index(t => t.Planned, name: "__IX_MailDelivery_Planned");
            
            // To and AppCode are capped at 255 characters so SQL Server can index them. ConsumerId
            // is nullable and has no foreign key here.
            CreateTable(
                "Mlg.MailContact",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        To = c.String(maxLength: 255),
                        Data = c.String(),
                        AppCode = c.String(maxLength: 255),
                        Language = c.String(maxLength: 255),
                        ConsumerId = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .Index(t => t.To, name: "__IX_MailContact_To")
                .Index(t => t.AppCode, name: "__IX_MailContact_AppCode");
            
            // MailDelivery_Id is nullable, so a log entry can be stored with no delivery.
            // DeliveryStatus is free text with no constraint on its values.
            CreateTable(
                "Mlg.MailDeliveryLog",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        DeliveryStatus = c.String(),
                        DateValue = c.DateTimeOffset(nullable: false, precision: 7),
                        DeliveryDescription = c.String(),
                        MailDelivery_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("Mlg.MailDelivery", t => t.MailDelivery_Id)
                .Index(t => t.MailDelivery_Id);
            
            // Holds only its key and two unbounded text columns, and it is the target of the
            // campaign foreign key.
            CreateTable(
                "Mlg.MailMessage",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Assunto = c.String(),
                        Mensagem = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // All four foreign keys go first, because each table dropped below is the target of
            // one of them and could not be dropped while that key exists.
            DropForeignKey("Mlg.MailCampaign", "MessageId", "Mlg.MailMessage");
            DropForeignKey("Mlg.MailDelivery", "MailCampaignId", "Mlg.MailCampaign");
            DropForeignKey("Mlg.MailDeliveryLog", "MailDelivery_Id", "Mlg.MailDelivery");
            DropForeignKey("Mlg.MailDelivery", "ContactId", "Mlg.MailContact");
            // Indexes created from a column list are dropped by that column list, which EF maps to
            // its default index name. The named indexes are dropped by the names given in Up.
            DropIndex("Mlg.MailDeliveryLog", new[] { "MailDelivery_Id" });
            DropIndex("Mlg.MailContact", "__IX_MailContact_AppCode");
            DropIndex("Mlg.MailContact", "__IX_MailContact_To");
            DropIndex("Mlg.MailDelivery", "__IX_MailDelivery_Planned");
            DropIndex("Mlg.MailDelivery", new[] { "ContactId" });
            DropIndex("Mlg.MailDelivery", new[] { "MailCampaignId" });
            DropIndex("Mlg.MailCampaign", new[] { "MessageId" });
            // With no foreign keys left, the order of the table drops no longer matters.
            DropTable("Mlg.MailMessage");
            DropTable("Mlg.MailDeliveryLog");
            DropTable("Mlg.MailContact");
            DropTable("Mlg.MailDelivery");
            DropTable("Mlg.MailCampaign");
        }
    }
}
