/*
 * Entity Framework migration: Up adds nullable CourseName and ClassName string columns (max 4000)
 * to Simulations, and Down removes them.
 */
using System;
using System.Data.Entity.Migrations;
 
namespace Dramevan.Repositories.Migrations
{
    public sealed partial class AddedCourseAndClassToSimulation : DbMigration
    {
        public override void Up()
        {
            AddColumn("Simulations", "CourseName", c => c.String(maxLength: 4000));
            AddColumn("Simulations", "ClassName", c => c.String(maxLength: 4000));
        }
        
        public override void Down()
        {
            // Drops run in the reverse of the order Up added the columns.
            DropColumn("Simulations", "ClassName");
            DropColumn("Simulations", "CourseName");
        }
    }
}
