/*
 * Repository of PackagingMaterialAllocation. It sets no SearchFields, so any search text is
 * ignored and lists are left unfiltered.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;

namespace Shared.DB.Repositories;

public class DBPackagingMaterialAllocationRepository(AppDbContext dbContext) : DBBaseEntityRepository<PackagingMaterialAllocation>(dbContext), IPackagingMaterialAllocationRepository
{}
