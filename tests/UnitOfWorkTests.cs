/*
 * Exercises UnitOfWork and its repositories against a freshly migrated database. xUnit builds a
 * new instance for every test, so the constructor rebuilds the schema and seeds three simulations
 * each time. Alpha and Beta are active and Gamma is inactive, and only Beta has participants and a
 * file. Each test opens its own UnitOfWork, using CountingContext when it must count calls. It
 * checks results through a separate context, so the values come from the database rather than from
 * the first context's cache.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using Dramevan.Poco;
using Xunit;

namespace Dramevan.Repositories.Tests
{
    public class UnitOfWorkTests
    {
        /// <summary>
        /// Counts SaveChanges and Dispose(bool) calls and passes each one on to the base context,
        /// so tests can see how often UnitOfWork reaches the context.
        /// </summary>
        private class CountingContext : DramevanContext
        {
            public int Saves, Disposals;

            public override int SaveChanges()
            {
                Saves++;
                return base.SaveChanges();
            }

            protected override void Dispose(bool disposing)
            {
                Disposals++;
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// These keys are fresh for each test instance, and the tests refer to the seeded
        /// simulations through them.
        /// </summary>
        private readonly Guid alpha = Guid.NewGuid(), beta = Guid.NewGuid(), gamma = Guid.NewGuid();

        public UnitOfWorkTests()
        {
            TestDatabase.Migrate();
            using (var uow = new UnitOfWork(new DramevanContext()))
            {
                uow.Simulation.Insert(new Simulation { Id = alpha, Name = "Alpha", Active = true, Created = DateTime.UtcNow });
                uow.Simulation.Insert(new Simulation
                {
                    Id = beta, Name = "Beta", Active = true, Created = DateTime.UtcNow,
                    Participants = new List<Participant>
                    {
                        new Participant { Name = "Ann", ParticipantRoleId = 1 },
                        new Participant { Name = "Bob", ParticipantRoleId = 2 }
                    },
                    Files = new List<File> { new File { OrgPath = "Scenario.xml", Created = DateTime.UtcNow, Updated = DateTime.UtcNow } }
                });
                uow.Simulation.Insert(new Simulation { Id = gamma, Name = "Gamma", Active = false, Created = DateTime.UtcNow });
                // One Save writes all three simulations, together with Beta's participants and
                // file, which are added through its navigation collections.
                uow.Save();
            }
        }

        [Fact]
        public void SaveWritesWhatEveryRepositoryChangedInOneSaveChanges()
        {
            var delta = Guid.NewGuid();
            var context = new CountingContext();
            using (var uow = new UnitOfWork(context))
            {
                uow.Simulation.Insert(new Simulation { Id = delta, Name = "Delta", Created = DateTime.UtcNow });
                // The participant points at delta only through SimulationId, so it relies on both
                // inserts going out in the same save.
                uow.Participant.Insert(new Participant { Name = "Cid", ParticipantRoleId = 3, SimulationId = delta });
                uow.Save();
            }

            // A count of one shows that the inserts from both repositories went out in a single
            // SaveChanges call.
            Assert.Equal(1, context.Saves);
            using (var uow = new UnitOfWork(new DramevanContext()))
            {
                Assert.Equal("Cid", uow.Simulation.Get("Participants").Single(s => s.Id == delta).Participants.Single().Name);
            }
        }

        [Fact]
        public void DisposeDisposesTheContextOnceHoweverOftenItIsCalled()
        {
            var context = new CountingContext();
            var uow = new UnitOfWork(context);

            uow.Dispose();
            // The second call must not reach the context again, as the count of one below checks.
            uow.Dispose();

            Assert.Equal(1, context.Disposals);
        }

        [Fact]
        public void GetLoadsEachPathAndLeavesLaterFiltersToTheDatabase()
        {
            using (var uow = new UnitOfWork(new DramevanContext()))
            {
                var query = uow.Simulation.Get("Participants", "Files").Where(s => s.Name == "Beta");

                // Being a DbQuery shows that Get returned an unexecuted query, and the 'Beta'
                // literal in its SQL text shows that the Where was translated rather than applied
                // in memory.
                Assert.IsAssignableFrom<DbQuery<Simulation>>(query);
                Assert.Contains("'Beta'", query.ToString());
                var simulation = query.Single();
                Assert.Equal(new[] { "Ann", "Bob" }, simulation.Participants.Select(p => p.Name).OrderBy(n => n));
                Assert.Equal("Scenario.xml", simulation.Files.Single().OrgPath);
            }
        }

        [Fact]
        public void GetFiltersAndOrders()
        {
            using (var uow = new UnitOfWork(new DramevanContext()))
            {
                var names = uow.Simulation.Get(s => s.Active, q => q.OrderByDescending(s => s.Name)).Select(s => s.Name);

                // Gamma is inactive and drops out, and descending name order puts Beta before
                // Alpha.
                Assert.Equal(new[] { "Beta", "Alpha" }, names.ToList());
            }
        }

        [Fact]
        public void GetAllNoTrackingLeavesTheEntitiesUntracked()
        {
            var context = new DramevanContext();
            using (var uow = new UnitOfWork(context))
            {
                Assert.Equal(3, uow.Simulation.GetAllNoTracking().Count);
                // Nothing is tracked after the no-tracking read, while the tracked read below adds
                // one entry per simulation, three in all.
                Assert.Empty(context.ChangeTracker.Entries());

                Assert.Equal(3, uow.Simulation.GetAll().Count);
                Assert.Equal(3, context.ChangeTracker.Entries().Count());
            }
        }

        [Fact]
        public void FindAndSingleFilterByPredicate()
        {
            using (var uow = new UnitOfWork(new DramevanContext()))
            {
                var found = uow.Simulation.Find(s => s.Name.StartsWith("B"), "Participants").Single();
                Assert.Equal(2, found.Participants.Count);
                Assert.Equal(gamma, uow.Simulation.SingleOrDefault(s => s.Name == "Gamma").Id);
                Assert.Equal(alpha, uow.Simulation.Single(s => s.Name == "Alpha").Id);

                // Alpha and Beta are both active, so Single sees two matches and throws.
                Assert.Throws<InvalidOperationException>(() => uow.Simulation.Single(s => s.Active));
                Assert.Null(uow.Simulation.SingleOrDefault(s => s.Name == "Omega"));
            }
        }

        [Fact]
        public void UpdateWritesADetachedEntity()
        {
            Simulation detached;
            using (var uow = new UnitOfWork(new DramevanContext()))
            {
                // The entity is read without tracking and its context is then disposed, so the
                // renamed entity belongs to no context when Update takes it.
                detached = uow.Simulation.GetAllNoTracking().Single(s => s.Id == alpha);
            }
            detached.Name = "Renamed";

            using (var uow = new UnitOfWork(new DramevanContext()))
            {
                uow.Simulation.Update(detached);
                uow.Save();
            }

            using (var uow = new UnitOfWork(new DramevanContext()))
            {
                Assert.Equal("Renamed", uow.Simulation.Single(s => s.Id == alpha).Name);
            }
        }

        [Fact]
        public void DeleteRemovesRowsByIdAndByDetachedEntity()
        {
            var device = new Device { Name = "Web cam", Active = true };
            using (var uow = new UnitOfWork(new DramevanContext()))
            {
                uow.Device.Insert(device);
                uow.Save();
            }

            using (var uow = new UnitOfWork(new DramevanContext()))
            {
                // device.Id is read after the first Save, so it carries the key that the insert
                // stored.
                uow.Device.Delete(device.Id);
                // A stub that holds only Gamma's key is enough to delete it, and Gamma has no
                // participants or files.
                uow.Simulation.Delete(new Simulation { Id = gamma });
                uow.Save();
            }

            using (var uow = new UnitOfWork(new DramevanContext()))
            {
                Assert.Empty(uow.Device.GetAll());
                Assert.Equal(new[] { "Alpha", "Beta" }, uow.Simulation.GetAll().Select(s => s.Name).OrderBy(n => n));
            }
        }
    }
}
