/*
 * Migration that adds a ServerName text column to Simulations and two non-nullable flags to
 * ServerConfig, removed again in reverse order by Down.
 */
namespace Dramevan.Repositories.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddedServerNameToSimulation : DbMigration
    {
        public override void Up()
        {
            AddColumn("Simulations", "ServerName", c => c.String(maxLength: 4000));
            // No defaultValue is given, so EF fills existing rows of this non-nullable Boolean
            // with false, leaving export and playback off.
            AddColumn("ServerConfig", "EnableSimManagerExport", c => c.Boolean(nullable: false));
            AddColumn("ServerConfig", "EnableSimManagerPlayback", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("ServerConfig", "EnableSimManagerPlayback");
            DropColumn("ServerConfig", "EnableSimManagerExport");
            DropColumn("Simulations", "ServerName");
        }
    }
}
