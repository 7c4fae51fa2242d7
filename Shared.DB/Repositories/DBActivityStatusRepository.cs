/*
 * Repository for ActivityStatus entities that inherits all data access from the generic base
 * repository over AppDbContext and only supplies the fields to search.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    public class DBActivityStatusRepository(
        AppDbContext dbContext
    ) : DBBaseEntityRepository<ActivityStatus>(dbContext), IActivityStatusRepository
    {
        /// <summary>
        /// Lists Id, Code and Description as the search fields handed to the base repository;
        /// sealed, so derived classes cannot replace this set.
        /// </summary>
        protected sealed override Expression<Func<ActivityStatus, object>>[] SearchFields { get; init; }
            = [
                c => c.Id,
                c => c.Code,
                c => c.Description,
            ];
    }
}
