namespace Dramevan.Repositories.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddedServerNameToSimulation : DbMigration
    {
        public override void Up()
        {
            // Left nullable, so existing Simulations rows get a null ServerName.
            AddColumn("Simulations", "ServerName", c => c.String(maxLength: 4000));
        }
        
        public override void Down()
        {
            DropColumn("Simulations", "ServerName");
        }
    }
}
