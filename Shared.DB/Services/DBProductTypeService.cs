/*
 * DB service of ProductType. Every operation is the shared base one, working through its
 * repository and publishing events on add and update.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBProductTypeService(
    AppDbContext dbContext,
    IProductTypeRepository repository,
    IEntityEventStore entityEventStore)
    : DBBaseEntityService<ProductType>(dbContext, repository, entityEventStore), IProductTypeService
{
}
