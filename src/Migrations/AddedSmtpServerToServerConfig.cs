using System;
using System.Data.Entity.Migrations;
 
namespace Dramevan.Repositories.Migrations
{
    public sealed partial class AddedSmtpServerToServerConfig : DbMigration
    {
        public override void Up()
        {
            AddColumn("ServerConfig", "SmtpServer", c => c.String(maxLength: 4000));
        }
        
        public override void Down()
        {
            // Rolling back deletes every stored mail server value; reapplying Up leaves the column
            // null.
            DropColumn("ServerConfig", "SmtpServer");
        }
    }
}
