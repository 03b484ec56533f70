namespace Dramevan.Repositories.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ChangedEndDateTimeToNullable : DbMigration
    {
        public override void Up()
        {
            // Dropping the column before adding it back discards every stored EndTime, so all
            // existing recordings end up with null.
            DropColumn("Recordings", "EndTime");
            AddColumn("Recordings", "EndTime", c => c.DateTime(nullable: true));
        }
        
        public override void Down()
        {
            AlterColumn("Recordings", "EndTime", c => c.DateTime(nullable: false));
        }
    }
}
