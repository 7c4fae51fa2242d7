/*
 * Repository of UOM. With no SearchFields, a search filters nothing.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;

namespace Shared.DB.Repositories;

public class DBUOMRepository(AppDbContext dbContext) : DBBaseEntityRepository<UOM>(dbContext), IUOMRepository
{}
