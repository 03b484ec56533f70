/*
 * Groups one generic repository per entity type over a single IContext, so changes made through
 * any of them are committed together by Save, and Dispose releases that context. The constructor
 * builds all twelve repositories at once; callers use the properties, then call Save, then dispose
 * the unit of work.
 */
using System;
using System.Data.Entity;

using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;

namespace Dramevan.Repositories
{
    public class UnitOfWork :IUnitOfWork
    {
        /// <summary>
        /// Passed in by the caller but disposed by this class, so it must not be used after this
        /// unit of work is disposed.
        /// </summary>
        private IContext _context;
        
        public UnitOfWork(IContext context)
        {
            _context = context;
            

            // Every repository gets the same context instance, which is why one Save covers
            // changes made through all of them.
            Participant = new GenericRepository<Participant>(context);
            Instructor = new GenericRepository<Instructor>(context);
            DeviceProperty = new GenericRepository<DeviceProperty>(context);
            DeviceTemplate = new GenericRepository<DeviceTemplate>(context);
            Device = new GenericRepository<Device>(context);
            Simulation = new GenericRepository<Simulation>(context);
            ParticipantRole = new GenericRepository<ParticipantRole>(context);
            Files = new GenericRepository<File>(context);
            ServerConfig = new GenericRepository<ServerConfig>(context);
            License = new GenericRepository<License>(context);
            Recordings = new GenericRepository<Recording>(context);
            Comments = new GenericRepository<Comment>(context);

        }
       

        public IGenericRepository<Participant> Participant { get; private set; }
        public IGenericRepository<Instructor> Instructor { get; private set; }
        public IGenericRepository<DeviceProperty> DeviceProperty { get; private set; }
        public IGenericRepository<DeviceTemplate> DeviceTemplate { get; private set; }
        public IGenericRepository<Device> Device { get; private set; }
        public IGenericRepository<Simulation> Simulation { get; private set; }
        public IGenericRepository<ParticipantRole> ParticipantRole { get; private set; }
        public IGenericRepository<File> Files { get; private set; }
        public IGenericRepository<ServerConfig> ServerConfig { get; private set; }
        public IGenericRepository<License> License { get; private set; }
        public IGenericRepository<Recording> Recordings { get; private set; }
        public IGenericRepository<Comment> Comments { get; private set; }


        /// <summary>
        /// Nothing is written until this is called; work staged through the repositories stays
        /// pending in the shared context.
        /// </summary>
        public virtual void Save()
        {
            _context.SaveChanges();
        }
        private bool disposed = false;
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes disposal run only once; later calls find it set and do nothing.
            if (!this.disposed)
            {
                // With disposing false the context is left alone and only the flag is set.
                if (disposing)
                {
                    _context.Dispose();
                }
            }
            this.disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run, so the runtime is told that no finalization is needed.
            GC.SuppressFinalize(this);
        }
    }
}
