/*
 * xUnit tests that run the migrations in Configuration through DbMigrator and check the SQLite
 * database through DramevanContext. The first test checks a full update against the seeded rows.
 * The second rolls back to the Init migration with data in place and migrates forward again. The
 * third matches every store table and column against the EF model. The last two check
 * Configuration.RandomNumber and the culture used to write DateTime defaults. The tests change the
 * database and the process-wide membership and role state, so state can carry from one test into
 * another.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Model;
using System.Globalization;
using System.Linq;
using System.Web.Security;
using Dramevan.Poco;
using Dramevan.Repositories.Migrations;
using Xunit;

namespace Dramevan.Repositories.Tests
{
    public class MigrationTests
    {
        [Fact]
        public void UpdateMigratesAnEmptyDatabaseAndSeedsItOnce()
        {
            TestDatabase.Migrate();
            var migrator = new DbMigrator(new Configuration());
            // Update runs after TestDatabase.Migrate, so the exact counts below would catch seed
            // rows written a second time.
            migrator.Update();

            Assert.Equal(12, migrator.GetDatabaseMigrations().Count());
            using (var context = new DramevanContext())
            {
                Assert.Equal(3, context.ParticipantRoles.Count());
                // ToDictionary throws if two templates share a name, so duplicate templates fail
                // the test here.
                var templates = context.DeviceTemplates.Include("DeviceProperties").ToList()
                    .ToDictionary(t => t.Name, t => string.Join(",", t.DeviceProperties.Select(p => p.Tag).OrderBy(tag => tag)));
                // The tag counts add up to 1 + 6 + 5 + 5 + 4 = 21, the total asserted below. Each
                // property has at most one template, so every property belongs to one of these
                // templates.
                Assert.Equal(new Dictionary<string, string>
                {
                    ["IP Camera"] = "brand_name",
                    ["Patient Monitor"] = "brand_name,fps,ip,mediatype,port,type",
                    ["Web Cam"] = "brand_name,identifier,mediatype,ptz,type",
                    ["Analog Camera"] = "brand_name,mediatype,ptz,source,type",
                    ["Microphone"] = "brand_name,identifier,mediatype,type",
                }, templates);
                // Single also checks that exactly one property has the tag fps.
                var fps = context.DeviceProperties.Include("DevicePropertyOptionValues").Single(p => p.Tag == "fps");
                // Ordering by Id checks that the option values were inserted in this order.
                Assert.Equal(new[] { "1 fps=1", "5 fps=5", "10 fps=10", "15 fps=15", "20 fps=20" },
                    fps.DevicePropertyOptionValues.OrderBy(o => o.Id).Select(o => o.Name + "=" + o.OptionValue));
                Assert.Equal(21, context.DeviceProperties.Count());
            }
        }

        [Fact]
        public void RollingBackToInitUndoesTheLaterMigrationsAndUpdateAppliesThemAgain()
        {
            TestDatabase.Delete();
            Membership.CreateUser("fay", "secret");
            var migrator = new DbMigrator(new Configuration());
            migrator.Update();
            var finished = Guid.NewGuid();
            var ended = new DateTime(2012, 6, 4, 14, 34, 12);
            using (var context = new DramevanContext())
            {
                var device = context.Device.Add(new Device { Name = "Web cam", Active = true });
                // This recording has an EndTime; the next one does not, so a null sits in the
                // column when the rollback makes it NOT NULL again.
                context.Recordings.Add(new Recording { Id = finished, Type = "video", StartTime = ended.AddHours(-1), EndTime = ended, Device = device });
                context.Recordings.Add(new Recording { Id = Guid.NewGuid(), Type = "video", StartTime = DateTime.UtcNow, Device = device });
                context.SaveChanges();
            }

            // Giving a target migration makes Update run the Down step of every later migration,
            // leaving only Init applied.
            migrator.Update("201201181634491_Init");

            Assert.Equal(new[] { "201201181634491_Init" }, migrator.GetDatabaseMigrations());
            // The test expects one of the later migrations' Down steps to remove this role.
            Assert.False(Roles.RoleExists("Administrator"));
            using (var context = new DramevanContext())
                Assert.Equal(1, context.Database
                    .SqlQuery<long>("SELECT \"notnull\" FROM pragma_table_info(@p0) WHERE name = @p1", "Recordings", "EndTime").Single());
            migrator.Update();
            Assert.Equal(12, migrator.GetDatabaseMigrations().Count());
            using (var context = new DramevanContext())
            {
                var recording = context.Recordings.Include("Device").Single(r => r.Id == finished);
                // Exact equality means the rollback and the forward steps copied EndTime without
                // losing any part of it.
                Assert.Equal(ended, recording.EndTime);
                Assert.Equal("Web cam", recording.Device.Name);
            }
        }

        private class Column
        {
            public string Name { get; set; }
            public long Required { get; set; }
        }

        [Fact]
        public void EveryTableAndColumnOfTheModelExistsWithItsNullability()
        {
            TestDatabase.Migrate();
            using (var context = new DramevanContext())
            {
                // The store (SSpace) container has one entity set for each table of the mapped
                // model.
                var store = ((IObjectContextAdapter)context).ObjectContext.MetadataWorkspace
                    .GetItems<EntityContainer>(DataSpace.SSpace).Single();
                foreach (var table in store.BaseEntitySets.OfType<EntitySet>())
                {
                    var columns = context.Database
                        .SqlQuery<Column>("SELECT name AS Name, (\"notnull\" OR pk) AS Required FROM pragma_table_info(@p0)", table.Table)
                        .ToDictionary(c => c.Name, c => c.Required != 0);
                    // Both sides must hold the same set of names, so an extra column or a missing
                    // one fails the test.
                    Assert.Equal(table.ElementType.Properties.Select(p => p.Name).OrderBy(n => n), columns.Keys.OrderBy(n => n));
                    Assert.All(table.ElementType.Properties, p => Assert.Equal(!p.Nullable, columns[p.Name]));
                }
            }
        }

        [Fact]
        public void RandomNumberStaysWithinItsRangeAndReachesBothEnds()
        {
            // RandomNumber(2, 5) is expected to give 2, 3 or 4, with the upper bound excluded. If
            // the values are spread evenly, missing one end in 1000 draws has a chance of about 2
            // × (2/3)^1000, which is negligible.
            var values = Enumerable.Range(0, 1000).Select(i => Configuration.RandomNumber(2, 5)).ToList();

            Assert.All(values, v => Assert.InRange(v, 2, 4));
            Assert.Contains(2, values);
            Assert.Contains(4, values);
        }

        [Fact]
        public void DateTimeDefaultsAreWrittenInTheInvariantCulture()
        {
            // This asks for the generator that the configuration registers under the SQL Server
            // Compact provider name.
            var generator = new Configuration().GetSqlGenerator("System.Data.SqlServerCe.4.0");
            var column = new ColumnModel(PrimitiveTypeKind.DateTime)
            {
                Name = "Stamp",
                IsNullable = false,
                DefaultValue = new DateTime(2000, 1, 31, 13, 5, 9, 120)
            };
            var culture = CultureInfo.CurrentCulture;
            try
            {
                // th-TH uses the Thai Buddhist calendar by default, so a culture-dependent format
                // would write the year 2000 as 2543.
                CultureInfo.CurrentCulture = new CultureInfo("th-TH");
                var sql = generator.Generate(new[] { new AddColumnOperation("dbo.Files", column) }, "4.0").Single().Sql;

                // The expected literal is the invariant form, with a T between date and time and
                // three digits of milliseconds.
                Assert.EndsWith(" DEFAULT '2000-01-31T13:05:09.120'", sql);
            }
            finally
            {
                // Restoring the culture keeps later tests on this thread from running in Thai.
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
