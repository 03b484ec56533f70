/*
 * Wraps one entity set of an IContext so callers can query it and queue changes to it. The Get
 * overloads build IQueryable queries from Include paths, an optional filter and an optional
 * ordering, and the list and single-item methods run those queries. Insert, Update and Delete only
 * change tracking state through the set or the context. Nothing reaches the database until the
 * shared context saves, so every repository built over one context joins the same save.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

using Dramevan.Repositories.Interfaces;

namespace Dramevan.Repositories
{
    /// <summary>
    /// A repository over one entity set of the shared context. Changes are written only when the
    /// context saves, through UnitOfWork.Save.
    /// </summary>
    public class GenericRepository<TEntity> : IGenericRepository<TEntity> where TEntity : class
    {
        private readonly IContext _context;
        private readonly IDbSet<TEntity> _dbSet;

        public GenericRepository(IContext context)
        {
            _context = context;
            _dbSet = context.Set<TEntity>();
        }

        public void Delete(int id)
        {
            Delete(_dbSet.Find(id));
        }

        public void Delete(TEntity entityToDelete)
        {
            // Remove throws for an entity its context does not track. Attaching first lets this
            // delete an object built with only its key, or one loaded by another context.
            if (_context.Entry(entityToDelete).State == EntityState.Detached)
            {
                _dbSet.Attach(entityToDelete);
            }
            _dbSet.Remove(entityToDelete);
        }

        public IQueryable<TEntity> Get(params string[] includes)
        {
            IQueryable<TEntity> query = _dbSet;
            // Each string is a dotted navigation path, for example "Recordings.Device", and each
            // Include adds its path to the same query.
            foreach (var include in includes)
            {
                query = query.Include(include);
            }
            return query;
        }

        public IQueryable<TEntity> Get(
            Expression<Func<TEntity, bool>> filter = null,
            Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
            params string[] includes)
        {
            var query = Get(includes);
            if (filter != null)
            {
                query = query.Where(filter);
            }
            // orderBy receives the already filtered query and returns it ordered, for example q =>
            // q.OrderBy(s => s.Name).
            return orderBy != null ? orderBy(query) : query;
        }

        public List<TEntity> GetAll(params string[] includes)
        {
            return Get(includes).ToList();
        }

        public List<TEntity> GetAllNoTracking(params string[] includes)
        {
            // The entities returned are not tracked by the context, so a change made to one is
            // saved only if it is passed to Update.
            return Get(includes).AsNoTracking().ToList();
        }

        public List<TEntity> Find(Func<TEntity, bool> predicate, params string[] includes)
        {
            // The predicate is a Func and not an expression, so AsEnumerable makes it run in
            // memory: every row of the set, with its includes, is loaded first and filtered
            // afterwards.
            return Get(includes).AsEnumerable().Where(predicate).ToList();
        }

        public TEntity Single(Func<TEntity, bool> predicate)
        {
            // This also loads the whole set before testing the predicate. Single throws when no
            // row matches or more than one does; SingleOrDefault below gives null for no match and
            // still throws for several.
            return _dbSet.AsEnumerable().Single(predicate);
        }

        public TEntity SingleOrDefault(Func<TEntity, bool> predicate)
        {
            return _dbSet.AsEnumerable().SingleOrDefault(predicate);
        }

        public void Insert(TEntity entity)
        {
            _dbSet.Add(entity);
        }

        public void Update(TEntity entityToUpdate)
        {
            _context.SetModified(entityToUpdate);
        }
    }
}
