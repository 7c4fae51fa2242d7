/*
 * Repository of ProductPackagingType. It sets no SearchFields, so any search text is ignored.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;

namespace Shared.DB.Repositories;

public class DBProductPackagingTypeRepository(AppDbContext dbContext) : DBBaseEntityRepository<ProductPackagingType>(dbContext), IProductPackagingTypeRepository
{}
