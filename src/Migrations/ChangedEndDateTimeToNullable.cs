namespace Dramevan.Repositories.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ChangedEndDateTimeToNullable : DbMigration
    {
        public override void Up()
        {
            // Altering the column in place keeps every stored EndTime.
            AlterColumn("Recordings", "EndTime", c => c.DateTime(nullable: true));
        }
        
        public override void Down()
        {
            // A recording without an end time ends when it started, so the column can be required again.
            Sql("UPDATE Recordings SET EndTime = StartTime WHERE EndTime IS NULL");
            AlterColumn("Recordings", "EndTime", c => c.DateTime(nullable: false));
        }
    }
}
