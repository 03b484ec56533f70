/*
 * Maps the application's entity sets onto the DramevanContext database and exposes them through
 * IContext, so repositories can query, track and save entities without depending on DbContext
 * directly.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;

namespace Dramevan.Repositories
{
    /// <summary>
    /// The application's context. The connection string named DramevanContext comes from the
    /// host's config.
    /// </summary>
    public class DramevanContext : DbContext, IContext
    {
        public DramevanContext()
            : base("name=DramevanContext")
        {
        }

        public IDbSet<DeviceProperty> DeviceProperties { get; set; }
        public IDbSet<DevicePropertyOptionValue> DevicePropertyOptionValues { get; set; }
        public IDbSet<Participant> Participants { get; set; }
        public IDbSet<ParticipantRole> ParticipantRoles { get; set; }
        public IDbSet<Simulation> Simulations { get; set; }
        public IDbSet<File> Files { get; set; }
        public IDbSet<Instructor> Instructors { get; set; }
        public IDbSet<Recording> Recordings { get; set; }
        public IDbSet<Device> Device { get; set; }
        public IDbSet<DeviceTemplate> DeviceTemplates { get; set; }
        public IDbSet<ServerConfig> ServerConfig { get; set; }
        public IDbSet<License> License { get; set; }
        public IDbSet<Comment> Comments { get; set; }

        /// <summary>
        /// Model conventions run once, when Entity Framework first builds the model, before any
        /// query or save.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // SQL Server Compact's strings are nvarchar(4000), as the migrations create them.
            modelBuilder.Properties<string>().Configure(p => p.HasMaxLength(4000));
            // Without this mapping the default pluralizing convention would look for a table named
            // ServerConfigs.
            modelBuilder.Entity<ServerConfig>().ToTable("ServerConfig");
        }

        /// <summary>
        /// The explicit IContext members forward to DbContext; this one drops the saved-row count
        /// that DbContext.SaveChanges returns.
        /// </summary>
        void IContext.SaveChanges()
        {
            SaveChanges();
        }

        DbEntityEntry IContext.Entry<TEntity>(TEntity entity)
        {
            return Entry(entity);
        }

        IDbSet<TEntity> IContext.Set<TEntity>()
        {
            return Set<TEntity>();
        }

        /// <summary>
        /// Marking the whole entry Modified makes the next SaveChanges write every mapped column,
        /// and a detached entity becomes attached in the process.
        /// </summary>
        public void SetModified<TEntity>(TEntity entity) where TEntity : class
        {
            Entry(entity).State = EntityState.Modified;
        }
    }
}
