/*
 * Checks the role migrations against the ASP.NET role and membership providers. One test clears
 * the database and role store, adds two users and runs every pending migration through DbMigrator.
 * It then expects both roles to exist, with each user in Administrator. The other test runs the
 * Admin-to-Administrator step directly, twice, to show that it moves Admin members only while
 * Administrator is absent.
 */
using System.Data.Entity.Migrations;
using System.Web.Security;
using Dramevan.Repositories.Migrations;
using Xunit;

namespace Dramevan.Repositories.Tests
{
    public class RoleTests
    {
        [Fact]
        public void UpdateCreatesTheRolesAndPutsEveryUserInAdministrator()
        {
            TestDatabase.Delete();
            Membership.CreateUser("ada", "secret");
            Membership.CreateUser("ben", "secret");

            new DbMigrator(new Configuration()).Update();

            Assert.True(Roles.RoleExists("Administrator"));
            Assert.True(Roles.RoleExists("User"));
            Assert.True(Roles.IsUserInRole("ada", "Administrator"));
            Assert.True(Roles.IsUserInRole("ben", "Administrator"));
        }

        [Fact]
        public void AdminMembersMoveToAdministratorOnlyWhileAdministratorIsMissing()
        {
            // Passing false for throwOnPopulatedRole removes Administrator even if it still has
            // members, which gives the migration the state in which it moves Admin members.
            Roles.DeleteRole("Administrator", false);
            Roles.CreateRole("Admin");
            foreach (var name in new[] { "cleo", "dan", "eve" })
                Membership.CreateUser(name, "secret");
            Roles.AddUsersToRole(new[] { "cleo", "dan" }, "Admin");

            new ChangeRoleFromAdminToAdministrator().Up();

            Assert.True(Roles.IsUserInRole("cleo", "Administrator"));
            Assert.True(Roles.IsUserInRole("dan", "Administrator"));
            Assert.False(Roles.IsUserInRole("eve", "Administrator"));
            Assert.False(Roles.RoleExists("Admin"));

            // Administrator now exists from the first run, so this second run should leave eve in
            // Admin.
            Roles.CreateRole("Admin");
            Roles.AddUserToRole("eve", "Admin");

            new ChangeRoleFromAdminToAdministrator().Up();

            Assert.True(Roles.IsUserInRole("eve", "Admin"));
            Assert.False(Roles.IsUserInRole("eve", "Administrator"));
        }
    }
}
