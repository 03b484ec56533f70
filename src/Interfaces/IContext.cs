/*
 * Abstracts the Entity Framework context as typed IDbSet collections plus save, entry, set and
 * dispose operations, so repositories and the unit of work depend on this interface rather than a
 * concrete DbContext.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using Dramevan.Poco;



namespace Dramevan.Repositories.Interfaces
{
    public interface IContext
    {
        IDbSet<DeviceProperty> DeviceProperties { get; set; }
        IDbSet<Device> Device { get; set; }
        IDbSet<Simulation> Simulations { get; set; }
        IDbSet<DeviceTemplate> DeviceTemplates { get; set; }
        IDbSet<ParticipantRole> ParticipantRoles { get; set; }
        IDbSet<Participant> Participants { get; set; }
        IDbSet<File> Files { get; set; }
        IDbSet<ServerConfig> ServerConfig { get; set; }
        void SaveChanges();
        DbEntityEntry Entry<TEntity>(TEntity entity) where TEntity : class;
        /// <summary>
        /// Generic access lets repositories reach entity types that have no property here, such as
        /// Instructor or License.
        /// </summary>
        IDbSet<TEntity> Set<TEntity>() where TEntity : class;
        void SetModified<TEntity>(TEntity entity) where TEntity : class;
        void Dispose();
        
    }
}
