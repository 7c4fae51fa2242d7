/*
 * DB service of PackagingMaterialAllocation. Every operation is the shared base one, working
 * through the allocation repository and publishing change events on add and update.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBPackagingMaterialAllocationService(
    AppDbContext dbContext,
    IPackagingMaterialAllocationRepository repository,
    IEntityEventStore entityEventStore)
    : DBBaseEntityService<PackagingMaterialAllocation>(dbContext, repository, entityEventStore), IPackagingMaterialAllocationService
{
}
