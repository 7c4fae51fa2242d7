// Loads a small Guid-keyed model from SQLite in memory with EfGraphLoader: the farms, then in one
// batch per level their region, their houses and each house's breed.
// Usage: dotnet run --project examples/GraphLoaderExample
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Shared.DB.Util;
using Shared.Entities;

// The in-memory SQLite database lives only while this connection is open; because using
// declarations dispose in reverse order, the context is disposed before the connection.
using var connection = new SqliteConnection("Data Source=:memory:");
connection.Open();
using var db = new FarmContext(new DbContextOptionsBuilder<FarmContext>().UseSqlite(connection).Options);
// EnsureCreated builds the schema from FarmContext's model, with no migrations.
db.Database.EnsureCreated();

// north and brown are shared objects, so SaveChanges stores each one once, and both farms'
// RegionId and both P1 houses' BreedId point at the same row.
var north = new Region { Name = "Norte" };
var brown = new Breed { Name = "Isa Brown" };
var white = new Breed { Name = "Dekalb White" };
db.AddRange(
    new Farm { Name = "Quinta da Serra", Region = north, Houses = [new House { Code = "P1", Breed = brown }, new House { Code = "P2", Breed = white }] },
    new Farm { Name = "Quinta do Vale", Region = north, Houses = [new House { Code = "P1", Breed = brown }] },
    new Farm { Name = "Quinta Nova" });
db.SaveChanges();
// With the tracker cleared and the query untracked, the farms read below are fresh instances whose
// Region is null and Houses empty until the loader fills them.
db.ChangeTracker.Clear();

// Ordering by name gives Quinta da Serra, Quinta do Vale and Quinta Nova.
List<Farm> farms = await db.Farms.AsNoTracking().OrderBy(f => f.Name).ToListAsync();
// The dotted path loads Houses and then each house's Breed; each GetByIds line printed by
// Repository shows how many ids one batch carried.
await new EfGraphLoader(db, new RepoProvider(db)).LoadAsync(farms, ["Region", "Houses.Breed"]);

foreach (Farm farm in farms)
{
    // Quinta Nova's Region stays null, so its fallback text is printed.
    Console.WriteLine($"{farm.Name} ({farm.Region?.Name ?? "sem região"})");
    foreach (House house in farm.Houses)
        Console.WriteLine($"  {house.Code}: {house.Breed?.Name}");
}

class Region
{
    public Guid Id { get; set; }
    public string Name { get; set; } = "";
}

class Breed
{
    public Guid Id { get; set; }
    public string Name { get; set; } = "";
}

class Farm
{
    public Guid Id { get; set; }
    public string Name { get; set; } = "";
    /// <summary>
    /// The nullable foreign key makes Region optional, which is what lets Quinta Nova be saved
    /// without one.
    /// </summary>
    public Guid? RegionId { get; set; }
    public Region? Region { get; set; }
    public List<House> Houses { get; set; } = [];
}

class House
{
    public Guid Id { get; set; }
    public string Code { get; set; } = "";
    /// <summary>
    /// The non-nullable FarmId makes Farm.Houses a required relationship: every house belongs to
    /// one farm.
    /// </summary>
    public Guid FarmId { get; set; }
    public Guid? BreedId { get; set; }
    public Breed? Breed { get; set; }
}

class FarmContext(DbContextOptions<FarmContext> options) : DbContext(options)
{
    public DbSet<Farm> Farms => Set<Farm>();
    public DbSet<House> Houses => Set<House>();
    public DbSet<Region> Regions => Set<Region>();
    public DbSet<Breed> Breeds => Set<Breed>();
}

/// <summary>
/// Loads entities of one type by id, and says how many it was asked for.
/// </summary>
class Repository<T>(FarmContext db) where T : class
{
    public async Task<List<T>> GetByIds(IEnumerable<Guid> ids, CancellationToken ct = default)
    {
        // The ids are copied once, so a lazy sequence is not enumerated twice, and the array can
        // be both counted and used in the query.
        Guid[] wanted = [.. ids];
        Console.WriteLine($"GetByIds<{typeof(T).Name}>: {wanted.Length} id(s)");
        // EF.Property reads the Id column by name, so one generic query serves any T that has a
        // Guid key named Id.
        return await db.Set<T>().AsNoTracking().Where(e => wanted.Contains(EF.Property<Guid>(e, "Id"))).ToListAsync(ct);
    }
}

class RepoProvider(FarmContext db) : IRepoProvider
{
    /// <summary>
    /// Closes Repository&lt;&gt; over the requested type, so typeof(Breed) gives a
    /// Repository&lt;Breed&gt; built on db; each call creates a new repository.
    /// </summary>
    public object GetRepo(Type entityType) => Activator.CreateInstance(typeof(Repository<>).MakeGenericType(entityType), db)!;
}
