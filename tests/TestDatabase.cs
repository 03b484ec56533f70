using System;
using System.Data.Entity.Migrations;
using System.IO;
using System.Web.Security;
using Dramevan.Repositories.Migrations;

namespace Dramevan.Repositories.Tests
{
    /// <summary>
    /// The database file that App.config names, with the in-memory role store that stands beside it.
    /// </summary>
    internal static class TestDatabase
    {
        public static void Delete()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dramevan.db"));
            Roles.DeleteRole("Administrator", false);
            Roles.DeleteRole("User", false);
        }

        public static void Migrate()
        {
            Delete();
            new DbMigrator(new Configuration()).Update();
        }
    }
}
