/*
 * Generic data-access contract that every repository interface here extends. Add, AddRange,
 * Update, Remove and RemoveRange return nothing, while Save is the async call returning an int.
 * RepositoryTests expects staged changes to reach the database on Save, with the number of
 * affected rows as the result. Queries take LINQ expression predicates.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace ALLETIXContracts
{
    public interface IRepository<T> where T : class
    {
        void Add(T entity);
        void AddRange(IEnumerable<T> entities);
        Task<IEnumerable<T>> Find(Expression<Func<T, bool>> predicate);
        Task<T> Get(Object Id);
        Task<IEnumerable<T>> GetAll();
        void Remove(T entity);
        void RemoveRange(IEnumerable<T> entities);
        Task<int> Save();
        void Update(T entity);
        Task<int> RecordCount(Expression<Func<T, bool>> predicate);
    }
}
