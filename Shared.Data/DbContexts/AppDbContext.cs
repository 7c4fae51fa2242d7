/*
 * Entity Framework context of the app. Each DbSet property calls Set<T>() on every access instead
 * of holding a field. The model is built from the entity configuration classes of this assembly
 * plus the ActivityStatus seed data, and the scoped server services share one instance per
 * connection.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.Entities;
using Shared.Data.Seeds;

namespace Shared.Data.DbContexts;

public class AppDbContext(DbContextOptions<AppDbContext> options) : DbContext(options)
{
    public DbSet<ActivityStatus> ActivityStatuses => Set<ActivityStatus>();
    public DbSet<LotSequenceCounter> LotSequenceCounters => Set<LotSequenceCounter>();
    public DbSet<Product> Products => Set<Product>();
    public DbSet<ProductType> ProductTypes => Set<ProductType>();
    public DbSet<UOM> UOMs => Set<UOM>();
    public DbSet<UOMCategory> UOMCategories => Set<UOMCategory>();
    public DbSet<Location> Locations => Set<Location>();
    public DbSet<StockMovement> StockMovements => Set<StockMovement>();
    public DbSet<ProductPackagingType> ProductPackagingTypes => Set<ProductPackagingType>();
    public DbSet<Lot> Lots => Set<Lot>();
    public DbSet<PackagingMaterialAllocation> PackagingMaterialAllocations => Set<PackagingMaterialAllocation>();

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);
        // Scans this assembly for entity configuration classes, so a new configuration needs no
        // registration here.
        modelBuilder.ApplyConfigurationsFromAssembly(typeof(AppDbContext).Assembly);
        // The seed rows become part of the model, so migrations insert them as data.
        ActivityStatusSeed.Seed(modelBuilder);
    }
}
