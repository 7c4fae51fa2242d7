/*
 * DB service of ProductPackagingType. Every operation is the shared base one, working through its
 * repository and publishing events on add and update.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBProductPackagingTypeService(
    AppDbContext dbContext,
    IProductPackagingTypeRepository repository,
    IEntityEventStore entityEventStore)
    : DBBaseEntityService<ProductPackagingType>(dbContext, repository, entityEventStore), IProductPackagingTypeService
{
}
