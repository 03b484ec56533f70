/*
 * Adds a PathAndFilename string column of up to 4000 characters to Recordings, and Down removes it
 * again.
 */
namespace Dramevan.Repositories.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddedPathAndFileToRecodings : DbMigration
    {
        public override void Up()
        {
            AddColumn("Recordings", "PathAndFilename", c => c.String(maxLength: 4000));
        }
        
        public override void Down()
        {
            // Dropping the column loses every stored path.
            DropColumn("Recordings", "PathAndFilename");
        }
    }
}
