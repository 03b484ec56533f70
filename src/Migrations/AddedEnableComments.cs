/*
 * Entity Framework migration that adds a comments on/off flag to ServerConfig, a ScenarioName text
 * column to Simulations, and a new Comments table. Down undoes each change in the reverse order of
 * Up.
 */
namespace Dramevan.Repositories.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddedEnableComments : DbMigration
    {
        public override void Up()
        {
            // The column is non-nullable, so existing ServerConfig rows need a value; the default
            // of true turns comments on for them.
            AddColumn("ServerConfig", "EnableComments", c => c.Boolean(nullable: false, defaultValue: true));
            AddColumn("Simulations", "ScenarioName", c => c.String(maxLength: 4000));
            // SimulationId and ClientId are plain Guid columns here; the only constraint this
            // table gets is the primary key on the identity Id.
            CreateTable(
                "Comments",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        SimulationId = c.Guid(nullable: false),
                        ClientId = c.Guid(nullable: false),
                        ClientName = c.String(maxLength: 4000),
                        Text = c.String(maxLength: 4000),
                        Status = c.String(maxLength: 4000),
                        CommentSubmittedMilliseconds = c.Int(nullable: false),
                        Created = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
        }
        
        public override void Down()
        {
            // The table is dropped before the columns, the reverse of the order in Up.
            DropTable("Comments");
            DropColumn("Simulations", "ScenarioName");
            DropColumn("ServerConfig", "EnableComments");
        }
    }
}
