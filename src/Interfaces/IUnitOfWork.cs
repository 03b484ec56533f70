using System;
using System.Linq;

using Dramevan.Poco;

namespace Dramevan.Repositories.Interfaces
{
    public interface IUnitOfWork:IDisposable
    {
        
        /// <summary>
        /// This should be used when you want to get the IQuerable instance first and apply filters on
        /// the IQuerable
        /// 
        /// Example:
        /// 
        /// using (IUnitOfWork uow=new UnitOfWork(context))
        /// {
        ///     var query = uow.Simulation.Get("Instructors");
        ///         query = query.Where(x=> x.Id==guid);
        ///     return query.SingleOrDefault();
        ///     
        /// }
        /// </summary>
        IGenericRepository<Simulation> Simulation { get; }
        IGenericRepository<ParticipantRole> ParticipantRole { get; }
        IGenericRepository<Device> Device { get; }
        IGenericRepository<DeviceProperty> DeviceProperty { get; }
        IGenericRepository<DeviceTemplate> DeviceTemplate { get; }
        IGenericRepository<Participant> Participant { get; }
        IGenericRepository<Instructor> Instructor { get; }
        IGenericRepository<File> Files { get; }
        IGenericRepository<ServerConfig> ServerConfig { get; }
        IGenericRepository<License> License { get; }
        IGenericRepository<Recording> Recordings { get; }
        IGenericRepository<Comment> Comments { get; }

        /// <summary>
        /// Commits every pending change from all repositories in one SaveChanges call on the shared
        /// context.
        /// </summary>
        void Save();
    }
}
