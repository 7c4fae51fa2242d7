/*
 * Tests the SQLite migrations on a scratch database file. The test migrates only to InitialCreate,
 * inserts rows that later migrations must carry over, migrates to the latest migration, and checks
 * the migrated data. It then migrates back down to InitialCreate and checks that the later schema
 * and seed rows are gone. Scalar and Column run raw SQL on the context's own connection, so the
 * checks see the same database the migrator changed.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using Xunit;

namespace Enterprise.Tests;

public class MigrationTests
{
    private static readonly string[] EggGradeGuids =
    [
        "0196431d-2443-74b4-bb0b-459a6ffca47b",
        "0196431f-830a-79b0-864e-ca12a8082e3e",
        "0196431f-f854-79da-89bd-fb2cfae9f79d",
        "019643ed-76b9-7ec1-ad33-623bbb7700b2",
    ];

    /// <summary>
    /// Columns the upgrade adds to suppliers; the test expects each of them to hold an empty string
    /// on the row that already existed.
    /// </summary>
    private static readonly string[] SupplierColumns =
        ["Code", "Account", "BalanceType", "CostType", "Bank", "Branch", "Source", "Category", "Region", "Division"];

    [Fact]
    public void Migrates_up_over_existing_rows_and_back_down()
    {
        // A new file name for each run keeps this database apart from any other test database in
        // the temp folder.
        string file = Path.Combine(Path.GetTempPath(), $"migrations-{Guid.NewGuid():N}.db");
        using var db = new AppDbContext(new DbContextOptionsBuilder<AppDbContext>()
            .UseSqlite($"Data Source={file};Pooling=False", o => o.MigrationsAssembly("Migrations.Sqlite.Data")).Options);
        var migrator = db.GetService<IMigrator>();

        // Stopping at InitialCreate gives the old schema, so the rows inserted next are already
        // there when the later migrations run.
        migrator.Migrate("InitialCreate");
        foreach (string guid in EggGradeGuids)
            db.Database.ExecuteSql($"INSERT INTO egg_grade (guid) VALUES ({guid})");
        db.Database.ExecuteSql($"INSERT INTO suppliers (Id, Name) VALUES ({Guid.NewGuid()}, {"Quinta"})");
        db.Database.ExecuteSql($"INSERT INTO BillOfMaterials (Id) VALUES ({Guid.NewGuid()})");
        db.Database.ExecuteSql($"INSERT INTO Locations (Id, Name, IsDeleted) VALUES ({Guid.NewGuid()}, {"Armazém"}, 0)");
        db.Database.ExecuteSql($"INSERT INTO Lots (Id, Code, IsDeleted) VALUES ({Guid.NewGuid()}, {"L1"}, 0)");
        db.Database.ExecuteSql($"INSERT INTO PackagingMaterialAllocations (Id, Quantity, IsDeleted) VALUES ({Guid.NewGuid()}, {"1"}, 0)");

        // With no target, Migrate applies every pending migration.
        migrator.Migrate();

        Assert.Equal(["SPECIAL", "A", "AA", "AAA"], EggGradeGuids.Select(g => Scalar(db, "SELECT code FROM egg_grade WHERE guid = $guid", g)));
        Assert.Equal(["C-EGGRECEIVELOCATION", "C-EGGRECEIVENUMBER", "C-FARMLICENSENUMBER"],
            Column(db, "SELECT KeyCode FROM TerminalScreens ORDER BY KeyCode"));
        // Scalar calls Single, so each of these checks also requires that suppliers still has
        // exactly one row.
        Assert.All(SupplierColumns, c => Assert.Equal("", Scalar(db, $"SELECT {c} FROM suppliers")));
        // Convert.ToDecimal with the invariant culture accepts the value whether the reader
        // returns it as a number or as text.
        Assert.Equal(1m, Convert.ToDecimal(Scalar(db, "SELECT BaseQuantity FROM BillOfMaterials"), System.Globalization.CultureInfo.InvariantCulture));
        Assert.Equal(0L, Scalar(db, "SELECT ReceivesEggs FROM Locations"));
        Assert.Equal(0L, Scalar(db, "SELECT StockMovementType FROM PackagingMaterialAllocations"));
        Assert.Equal(0L, Scalar(db, "SELECT COUNT(*) FROM PackSpecWarehouses"));
        Assert.Equal(["Ativo", "Inativo"], Column(db, "SELECT Description FROM ActivityStatuses ORDER BY Description"));

        // Migrating to an earlier target runs the Down step of every migration after
        // InitialCreate.
        migrator.Migrate("InitialCreate");

        // The code is gone, but Single still needs each egg_grade row to be present.
        Assert.All(EggGradeGuids, g => Assert.Null(Scalar(db, "SELECT code FROM egg_grade WHERE guid = $guid", g)));
        Assert.Equal(0L, Scalar(db, "SELECT COUNT(*) FROM TerminalScreens"));
        // Only the two columns of the first schema are left, in table order.
        Assert.Equal(["Id", "Name"], Column(db, "SELECT name FROM pragma_table_info('suppliers')"));
        Assert.Equal(["Id", "ProductId"], Column(db, "SELECT name FROM pragma_table_info('BillOfMaterials')"));
        Assert.DoesNotContain("ReceivesEggs", Column(db, "SELECT name FROM pragma_table_info('Locations')"));
        Assert.DoesNotContain("StockMovementType", Column(db, "SELECT name FROM pragma_table_info('PackagingMaterialAllocations')"));
        Assert.Equal(0L, Scalar(db, "SELECT COUNT(*) FROM sqlite_master WHERE name = 'PackSpecWarehouses'"));
        // The downgrade keeps the supplier row that existed before the upgrade.
        Assert.Equal(1L, Scalar(db, "SELECT COUNT(*) FROM suppliers"));
    }

    /// <summary>
    /// Single throws unless the query returns exactly one row, so every Scalar call also checks the
    /// row count.
    /// </summary>
    private static object? Scalar(AppDbContext db, string sql, string? guid = null) => Column(db, sql, guid).Single();

    /// <summary>
    /// Reads only the first column of every row and returns DBNull as null.
    /// </summary>
    private static List<object?> Column(AppDbContext db, string sql, string? guid = null)
    {
        // The context's connection is used, and it is opened only if it is closed, so the raw
        // queries share the context's database file.
        var connection = db.Database.GetDbConnection();
        if (connection.State != System.Data.ConnectionState.Open)
            connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        if (guid is not null)
            ((Microsoft.Data.Sqlite.SqliteCommand)command).Parameters.AddWithValue("$guid", guid);
        using var reader = command.ExecuteReader();
        var values = new List<object?>();
        while (reader.Read())
            values.Add(reader.IsDBNull(0) ? null : reader.GetValue(0));
        return values;
    }
}
