/*
 * Adds product paging to the shared base service. The filter becomes a predicate that the
 * repository applies after its soft-delete and search filtering.
 */
using System.Linq.Expressions;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBProductService(
    AppDbContext dbContext,
    IProductRepository repository,
    IEntityEventStore entityEventStore)
    : DBBaseEntityService<Product>(dbContext, repository, entityEventStore), IProductService
{
    public Task<PaginatedResult<Product>> GetPaginatedAsync(int page, int pageSize, string? search, ProductFilter? filter, string[]? includes = null)
    {
        // Only the types of the filter, when it names any.
        List<Guid>? productTypeIds = filter?.ProductTypeIds;
        // With a list, products without a type are left out, and an empty list matches no product.
        // A null filter or a null list matches every product.
        Expression<Func<Product, bool>>? predicate = productTypeIds is null
            ? null
            : p => p.ProductTypeId != null && productTypeIds.Contains(p.ProductTypeId.Value);

        // The repository orders by Id and clamps the page, so a page of -1 gives the last page.
        return _repository.GetPaginatedAsync(page, pageSize, search, predicate, includes);
    }
}
