/*
 * Provides generic data access over one entity set of the shared context. Add, Remove and Update
 * only change change-tracker state, and nothing is written until Save calls SaveChangesAsync. That
 * call commits every pending change in the context, including changes made through derived
 * repositories.
 */
using ALLETIXContracts;
using ALLETIXEntityFramwork;
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace MelmeLin
{
    public class Repository<T> : IRepository<T> where T : class
    {
        public ALLETIXEntities context { get; set; }
        /// <summary>
        /// Taken from the context once in the constructor; every member below works through it.
        /// </summary>
        private DbSet<T> ds { get; set; }

        public Repository(ALLETIXEntities _context)
        {
            this.context = _context;
            this.ds = context.Set<T>();
        }

        public void Add(T entity)
        {
            ds.Add(entity);
        }

        public void AddRange(IEnumerable<T> entities)
        {
            ds.AddRange(entities);
        }

        /// <summary>
        /// Returns a deferred query typed as IEnumerable. It runs only when enumerated, which has
        /// to happen while the context is still alive.
        /// </summary>
        public async Task<IEnumerable<T>> Find(Expression<Func<T, bool>> predicate)
        {
            return await Task.Run(() => ds.Where(predicate).AsQueryable());
        }

        /// <summary>
        /// FindAsync looks up by primary key. It returns an already tracked instance without
        /// querying when one exists, and null when no row matches.
        /// </summary>
        public async Task<T> Get(Object Id)
        {
            return await ds.FindAsync(Id);
        }

        public async Task<IEnumerable<T>> GetAll()
        {
            return await Task.Run(() => ds.AsQueryable());
        }

        public void Remove(T entity)
        {
            ds.Remove(entity);
        }

        public void RemoveRange(IEnumerable<T> entities)
        {
            ds.RemoveRange(entities);
        }

        public async Task<int> Save()
        {
            return await context.SaveChangesAsync();
        }

        public void Update(T entity)
        {
            // Attaches a detached entity, such as one read with AsNoTracking, and marks all of its
            // properties modified, so Save writes every column.
            context.Entry<T>(entity).State = EntityState.Modified;
        }

        public async Task<int> RecordCount(Expression<Func<T, bool>> predicate)
        {
            // Loads every matching row into memory and then counts the list, rather than counting
            // in the database.
            return (await Task.Run(() => ds.Where(predicate).AsQueryable())).ToList().Count();
        }
    }
}
