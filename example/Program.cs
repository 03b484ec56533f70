// The host's part in one short program: App.config holds the connection string, the SQL Server
// Compact stand-in (SQLite) and the sign-in stand-ins; this migrates a fresh database and works
// through the unit of work.
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;
using System.Web.Security;
using Dramevan.Poco;
using Dramevan.Repositories;
using Dramevan.Repositories.Migrations;

internal static class Program
{
    private static void Main()
    {
        // Removes the database file left by an earlier run so that the migrator starts from an
        // empty database. File.Delete does nothing when the file is missing.
        System.IO.File.Delete(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dramevan.db"));
        Membership.CreateUser("alice", "secret");
        Membership.CreateUser("bob", "secret");
        new DbMigrator(new Configuration()).Update();

        // GetAllUsers returns a non-generic MembershipUserCollection, which Cast turns into
        // something LINQ can query.
        var users = Membership.GetAllUsers().Cast<MembershipUser>().Select(u => u.UserName).ToList();
        foreach (var role in new[] { "Administrator", "User" })
            Console.WriteLine("Role {0}: {1}", role, string.Join(", ", users.Where(u => Roles.IsUserInRole(u, role))));

        var id = Guid.NewGuid();
        // The first unit of work inserts and saves. The second uses a fresh context, so its reads
        // come from the database and not from entities the first context already tracks.
        using (var uow = new UnitOfWork(new DramevanContext()))
        {
            // The include loads each template's properties in the same query. The POCO collections
            // are not virtual, so without it there is no lazy loading and DeviceProperties stays
            // null.
            foreach (var template in uow.DeviceTemplate.GetAll("DeviceProperties"))
                Console.WriteLine("Template {0}: {1}", template.Name, string.Join(", ", template.DeviceProperties.Select(p => p.Tag + "=" + p.Value)));

            // Inserting the simulation adds the whole graph. The participants, the file, the
            // recording and its new device are all saved with it, and their SimulationId keys are
            // filled in from the simulation's Id.
            uow.Simulation.Insert(new Simulation
            {
                Id = id, Name = "CPR drill", Active = true, Created = DateTime.UtcNow,
                Participants = new List<Participant>
                {
                    new Participant { Name = "Dana Whitfield", ParticipantRoleId = 1 },
                    new Participant { Name = "Marcus Hale", ParticipantRoleId = 2 }
                },
                Files = new List<File> { new File { OrgPath = "Scenario.xml", Created = DateTime.UtcNow, Updated = DateTime.UtcNow } },
                Recordings = new List<Recording>
                {
                    new Recording { Id = Guid.NewGuid(), Type = "video", StartTime = DateTime.UtcNow, Device = new Device { Name = "Web cam", Active = true } }
                }
            });
            uow.Save();
        }

        using (var uow = new UnitOfWork(new DramevanContext()))
        {
            // "Recordings.Device" loads the recordings together with each recording's device.
            var simulation = uow.Simulation.Get("Participants", "Files", "Recordings.Device").Single(s => s.Id == id);
            Console.WriteLine("Inserted {0}: participants {1}; file {2}; recording on {3}", simulation.Name,
                string.Join(", ", simulation.Participants.Select(p => p.Name)), simulation.Files.Single().OrgPath, simulation.Recordings.Single().Device.Name);

            simulation.Name = "CPR drill, revised";
            // The simulation is already tracked by this context, so the Name change would be saved
            // even without this call.
            uow.Simulation.Update(simulation);
            uow.Save();
            // A lambda argument selects the filter overload of Get, not the include overload.
            Console.WriteLine("Updated: {0}", uow.Simulation.Get(s => s.Id == id).Single().Name);

            uow.Simulation.Delete(simulation);
            uow.Save();
            // The participant count shows what the delete left of the simulation's participants.
            Console.WriteLine("Deleted: {0} simulations, {1} participants left", uow.Simulation.GetAll().Count, uow.Participant.GetAll().Count);
        }
    }
}
