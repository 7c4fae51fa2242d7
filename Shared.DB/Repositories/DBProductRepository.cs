using System.Linq.Expressions;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;

namespace Shared.DB.Repositories;

public class DBProductRepository(AppDbContext dbContext) : DBBaseEntityRepository<Product>(dbContext), IProductRepository
{
    /// <summary>
    /// The search text is matched against the code and the description.
    /// </summary>
    protected override Expression<Func<Product, object>>[] SearchFields { get; init; }
        = [
            c => c.Code,
            c => c.Description,
        ];
}
