/*
 * Defines the repository contract for one entity type: lookups by filter, ordering and
 * related-entity includes, insertion, update and deletion by key or by instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Linq.Expressions;

using Dramevan.Poco;




namespace Dramevan.Repositories.Interfaces
{
    public interface IGenericRepository<TEntity>where TEntity:class
    {
        void Delete(int id);
        void Delete(TEntity entityToDelete);
        /// <summary>
        /// Related entities to load are named as strings and passed through includes.
        /// </summary>
        IQueryable<TEntity> Get(params string[] includes);
        IQueryable<TEntity> Get(
        Expression<Func<TEntity, bool>> filter = null,
        Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
        params string[] includes);
        List<TEntity> GetAll(params string[] includes);
        List<TEntity> GetAllNoTracking(params string[] includes);
        /// <summary>
        /// Find, Single and SingleOrDefault take compiled delegates, unlike the expression-tree
        /// filter of Get, so only Get's filter stays an expression the provider can inspect.
        /// </summary>
        List<TEntity> Find(Func<TEntity,bool> predicate, params string[] includes);
        TEntity Single(Func<TEntity, bool> predicate);
        TEntity SingleOrDefault(Func<TEntity, bool> predicate);
        void Insert(TEntity entity);
        void Update(TEntity entityToUpdate);
        
        
    }
}
