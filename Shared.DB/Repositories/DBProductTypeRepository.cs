/*
 * Repository of ProductType. With no SearchFields, any search text is ignored.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;

namespace Shared.DB.Repositories;

public class DBProductTypeRepository(AppDbContext dbContext) : DBBaseEntityRepository<ProductType>(dbContext), IProductTypeRepository
{}
