/*
 * Entity Framework migration that adds six columns across four tables: three to ServerConfig and
 * one each to Devices, DevicePropertyOptionValues and Simulations. Down reverses Up by dropping
 * the same columns in the opposite order, restoring the earlier schema.
 */
using System;
using System.Data.Entity.Migrations;
 
namespace Dramevan.Repositories.Migrations
{
    public sealed partial class AddedSmtpServerToServerConfig : DbMigration
    {
        public override void Up()
        {
            AddColumn("ServerConfig", "SmtpServer", c => c.String(maxLength: 4000));
            // Unlike the string columns, these boolean columns are non-nullable, so every existing
            // row must hold a value once they are added.
            AddColumn("ServerConfig", "EnableCuda", c => c.Boolean(nullable: false));
            AddColumn("ServerConfig", "LicenseAgreement", c => c.Boolean(nullable: false));
            AddColumn("Devices", "Deleted", c => c.Boolean(nullable: false));
            AddColumn("DevicePropertyOptionValues", "Name", c => c.String(maxLength: 4000));
            AddColumn("Simulations", "Favorite", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("Simulations", "Favorite");
            DropColumn("DevicePropertyOptionValues", "Name");
            DropColumn("Devices", "Deleted");
            DropColumn("ServerConfig", "LicenseAgreement");
            DropColumn("ServerConfig", "EnableCuda");
            DropColumn("ServerConfig", "SmtpServer");
        }
    }
}
