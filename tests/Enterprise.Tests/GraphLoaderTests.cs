/*
 * Tests EfGraphLoader against an in-memory SQLite database built fresh for each test. It checks
 * that references, collections and dotted nested paths are filled on untracked entities, that a
 * collection declared as a HashSet is filled, and that an unknown navigation name throws
 * InvalidOperationException. It also checks that a provider handing out a repository class with a
 * synchronous GetByIds still loads. A counting provider records every id each repository is asked
 * for, by entity type, so a test can check that no id was requested twice.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Shared.DB.Util;
using Shared.Entities;
using Xunit;

namespace Enterprise.Tests;

public sealed class GraphLoaderTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance per test, so each test gets its own connection and therefore
    /// its own database, which lives only while the connection is open.
    /// </summary>
    private readonly SqliteConnection _connection = new("Data Source=:memory:");
    private readonly GraphContext _db;
    private readonly CountingRepoProvider _repos;

    public GraphLoaderTests()
    {
        _connection.Open();
        _db = new GraphContext(new DbContextOptionsBuilder<GraphContext>().UseSqlite(_connection).Options);
        _db.Database.EnsureCreated();
        _repos = new CountingRepoProvider(_db);
    }

    /// <summary>
    /// The context is disposed before the connection that holds the database.
    /// </summary>
    public void Dispose()
    {
        _db.Dispose();
        _connection.Dispose();
    }

    [Fact]
    public async Task Fills_references_collections_and_nested_paths_asking_each_id_once()
    {
        var brown = new Breed { Name = "Isa Brown" };
        var white = new Breed { Name = "Dekalb White" };
        // brown is both Serra's Breed and P1's breed, so one Breed row is reached from two levels;
        // Nova has no region, breed or houses.
        _db.AddRange(
            new Farm { Name = "Serra", Region = new Region { Name = "Norte" }, Breed = brown,
                Houses = [new House { Code = "P1", Breed = brown }, new House { Code = "P2", Breed = white }] },
            new Farm { Name = "Nova" });
        await _db.SaveChangesAsync();
        // Ordering by name puts Nova before Serra, which the indexing below relies on; the
        // untracked query gives navigations that start empty.
        List<Farm> farms = await _db.Farms.AsNoTracking().OrderBy(f => f.Name).ToListAsync();

        // The dotted path fills Houses first and then each house's Breed.
        await new EfGraphLoader(_db, _repos).LoadAsync(farms, ["Region", "Breed", "Houses.Breed"]);

        Farm nova = farms[0], serra = farms[1];
        Assert.Equal(("Norte", "Isa Brown"), (serra.Region?.Name, serra.Breed?.Name));
        Assert.Equal([("P1", "Isa Brown"), ("P2", "Dekalb White")], serra.Houses.OrderBy(h => h.Code).Select(h => (h.Code, h.Breed?.Name)));
        // Assert.Same proves the loader hands out one instance per id, even across levels.
        Assert.Same(serra.Breed, serra.Houses.Single(h => h.Code == "P1").Breed);
        // Nova's references stay null and its Houses list stays empty.
        Assert.Equal((null, null, 0), (nova.Region, nova.Breed, nova.Houses.Count));
        // The Breed requests hold brown and white once each: brown, reached from both the farm and
        // P1, was asked for only once.
        Assert.Equal(new[] { brown.Id, white.Id }.Order(), _repos.Asked[typeof(Breed)].Order());
    }

    [Fact]
    public async Task Fills_a_collection_declared_as_a_set()
    {
        var brown = new Breed { Name = "Isa Brown" };
        // Both houses point at brown, so Breed.Houses, the inverse of House.Breed, should receive
        // both.
        _db.Add(new Farm { Name = "Serra", Houses = [new House { Code = "P1", Breed = brown }, new House { Code = "P2", Breed = brown }] });
        await _db.SaveChangesAsync();
        List<Breed> breeds = await _db.Breeds.AsNoTracking().ToListAsync();

        await new EfGraphLoader(_db, _repos).LoadAsync(breeds, ["Houses"]);

        // The HashSet receives both houses.
        Assert.Equal(["P1", "P2"], breeds.Single().Houses.Select(h => h.Code).Order());
    }

    [Fact]
    public async Task An_unknown_navigation_throws()
    {
        _db.Add(new Farm { Name = "Serra" });
        await _db.SaveChangesAsync();
        List<Farm> farms = await _db.Farms.AsNoTracking().ToListAsync();

        // Farm has no navigation named Silos.
        await Assert.ThrowsAsync<InvalidOperationException>(() => new EfGraphLoader(_db, _repos).LoadAsync(farms, ["Silos"]));
    }

    [Fact]
    public async Task A_second_provider_with_another_repository_class_loads_through_its_own_class()
    {
        _db.Add(new Farm { Name = "Serra", Region = new Region { Name = "Norte" } });
        await _db.SaveChangesAsync();
        // Two separate untracked lists keep the second load from seeing anything the first one
        // filled.
        List<Farm> first = await _db.Farms.AsNoTracking().ToListAsync(), second = await _db.Farms.AsNoTracking().ToListAsync();

        await new EfGraphLoader(_db, _repos).LoadAsync(first, ["Region"]);
        // SyncRepository's GetByIds is synchronous and takes no cancellation token, unlike
        // Repository; the assertion shows the loader still reads through it.
        await new EfGraphLoader(_db, new SyncRepoProvider(_db)).LoadAsync(second, ["Region"]);

        Assert.Equal("Norte", second.Single().Region?.Name);
    }

    private class Region
    {
        public Guid Id { get; set; }
        public string Name { get; set; } = "";
    }

    private class Breed
    {
        public Guid Id { get; set; }
        public string Name { get; set; } = "";
        /// <summary>
        /// A HashSet rather than a List checks that a collection of another type is filled.
        /// </summary>
        public HashSet<House> Houses { get; set; } = [];
    }

    private class Farm
    {
        public Guid Id { get; set; }
        public string Name { get; set; } = "";
        /// <summary>
        /// The nullable keys make Region and Breed optional, so Nova saves with neither.
        /// </summary>
        public Guid? RegionId { get; set; }
        public Region? Region { get; set; }
        public Guid? BreedId { get; set; }
        public Breed? Breed { get; set; }
        public List<House> Houses { get; set; } = [];
    }

    private class House
    {
        public Guid Id { get; set; }
        public string Code { get; set; } = "";
        public Guid FarmId { get; set; }
        /// <summary>
        /// Together with Breed.Houses, this forms the inverse pair used by the set test.
        /// </summary>
        public Guid? BreedId { get; set; }
        public Breed? Breed { get; set; }
    }

    private class GraphContext(DbContextOptions<GraphContext> options) : DbContext(options)
    {
        public DbSet<Farm> Farms => Set<Farm>();
        public DbSet<House> Houses => Set<House>();
        public DbSet<Region> Regions => Set<Region>();
        public DbSet<Breed> Breeds => Set<Breed>();
    }

    /// <summary>
    /// Every requested id is appended to the shared list before querying, so an id asked twice
    /// would appear twice.
    /// </summary>
    private class Repository<T>(GraphContext db, List<Guid> asked) where T : class
    {
        public async Task<List<T>> GetByIds(IEnumerable<Guid> ids, CancellationToken ct = default)
        {
            Guid[] wanted = [.. ids];
            asked.AddRange(wanted);
            // EF.Property filters any T by its Guid Id column in a single query.
            return await db.Set<T>().AsNoTracking().Where(e => wanted.Contains(EF.Property<Guid>(e, "Id"))).ToListAsync(ct);
        }
    }

    private class SyncRepository<T>(GraphContext db) where T : class
    {
        public List<T> GetByIds(IEnumerable<Guid> ids)
        {
            Guid[] wanted = [.. ids];
            return [.. db.Set<T>().AsNoTracking().Where(e => wanted.Contains(EF.Property<Guid>(e, "Id")))];
        }
    }

    private class SyncRepoProvider(GraphContext db) : IRepoProvider
    {
        public object GetRepo(Type entityType) => Activator.CreateInstance(typeof(SyncRepository<>).MakeGenericType(entityType), db)!;
    }

    /// <summary>
    /// Hands out repositories that note every id they are asked for, by entity type.
    /// </summary>
    private class CountingRepoProvider(GraphContext db) : IRepoProvider
    {
        /// <summary>
        /// There is one list per entity type, created on the first GetRepo for that type and shared
        /// by every repository handed out for it, so the ids from all batches of a type end up in
        /// one list.
        /// </summary>
        public Dictionary<Type, List<Guid>> Asked { get; } = [];

        public object GetRepo(Type entityType)
        {
            if (!Asked.TryGetValue(entityType, out List<Guid>? asked))
                Asked[entityType] = asked = [];
            // Passes both db and the type's list to the primary constructor of
            // Repository<entityType>.
            return Activator.CreateInstance(typeof(Repository<>).MakeGenericType(entityType), db, asked)!;
        }
    }
}
