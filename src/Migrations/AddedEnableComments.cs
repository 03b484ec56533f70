namespace Dramevan.Repositories.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddedEnableComments : DbMigration
    {
        public override void Up()
        {
            // Existing ServerConfig rows get true, since a non-nullable column needs a default.
            AddColumn("ServerConfig", "EnableComments", c => c.Boolean(nullable: false, defaultValue: true));
        }
        
        public override void Down()
        {
            DropColumn("ServerConfig", "EnableComments");
        }
    }
}
